/*
 * Keeps a list of pairs, each linking a related Revit element to an inserted element, and removes
 * a pair by matching the inserted element's UniqueId.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvdaNex.ElementExtentions.StorageClasses;

public class InsertedElementData
{
    public List<InsertedElementDataItem> Items;

    public InsertedElementData()
    {
        Items = new List<InsertedElementDataItem>();
    }


    public InsertedElementDataItem AddItem(Autodesk.Revit.DB.Element RelatedElement, Autodesk.Revit.DB.Element InsertedElement)
    {
        InsertedElementDataItem i = new InsertedElementDataItem();
        i.RelatedElement = RelatedElement;
        i.InsertedElement = InsertedElement;
        AddItem(i);
        return i;
    }

    public void AddItem(InsertedElementDataItem item)
    {
        // Items is a public field and may have been set to null, so it is recreated before adding.
        if (Items == null)
        {
            Items = new List<InsertedElementDataItem>();
        }
        Items.Add(item);
    }

    public void Delete(Element Inserted)
    {
        if (Items != null)
        {
            foreach (var i in Items)
            {
                if (i.InsertedElement.UniqueId == Inserted.UniqueId)
                {
                    Items.Remove(i);
                    // Returning right after Remove removes only the first match and ends the
                    // foreach before it can continue over the changed list.
                    return;
                }
            }
        }

    }
}
