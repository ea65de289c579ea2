/*
 * Wraps a Revit element as a panel with its size, mass, sort key and stack function, and reads its
 * link instance from DocInfo to tell whether the element sits in a linked document. It carries two
 * identities: UID is a cached string of link-instance and element ids, while equality and hashing
 * use Key, which joins the same ids in the other order. The indexer reads and writes parameters
 * through IParamInfo on the wrapped element.
 */
using EvdaNex.BimCore.Models.BimElement;
using EvdaNex.BimCore.Models.Parameters;
using EvdaNex.ElementExtentions;
using EvdaNex.PanelPacker.Dto;
using EvdaNex.PanelPacker.Models.Interfaces;
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace EvdaNex.PanelPacker.Models.Implementations
{
    public class PanelAssembly : IPanelAssembly
    {
        private Element _element;
        public string CollectionUid { get; set; }
        public DocumentInfo DocInfo { get; set; }

        /// <summary>
        /// True only when DocInfo exists and carries a link instance; a null DocInfo makes it
        /// false.
        /// </summary>
        public bool IsLinkedElement => DocInst != null;
        public Instance DocInst => DocInfo?.LinkDocInst;
        public Element E => _element;
        public Document Doc => E?.Document;
        public double W { get; set; }
        public double H { get; set; }
        public double Length { get; set; }
        public string SortBy { get; set; }
        public double Mass { get; set; }
        public StackFunction Function { get; set; } = StackFunction.Exterior;
        public Dictionary<string, object> AdditionalData { get; set; } = new Dictionary<string, object>();
        private string _UID = "";
        public string UID
        {
            get
            {
                // Built once and cached: if read before DocInfo is set, the link part is empty
                // (e.g. "-abc") and stays so; assigning a blank value makes the next read rebuild
                // it.
                if (string.IsNullOrWhiteSpace(_UID))
                {
                    _UID = $"{DocInst?.UniqueId}-{E?.UniqueId}";
                }
                return _UID;
            }
            set { _UID = value; }
        }

        public object this[IParamInfo p]
        {
            get => p[E, mayCorrupt: true, returnDefaultParamFromConfig: true, throwExIfReturnNull: false];
            set => p[E, mayCorrupt: true, returnDefaultParamFromConfig: true, throwExIfReturnNull: false] = value;
        }

        public PanelAssembly(Element element)
        {
            _element = element;
        }

        /// <summary>
        /// Replacing the element changes Key, so the hash code and equality change with it.
        /// </summary>
        public void SetElement(Element e) => _element = e;

        /// <summary>
        /// Objects that are not IBimElement become null and compare unequal.
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as IBimElement);
        public bool Equals(IBimElement other)
            => other is PanelAssembly panel && Key == panel.Key;
       
        /// <summary>
        /// Equality compares the ids this hash is built from (Key), so two assemblies for the same element
        /// in the same link instance are equal whatever their size or mass; a null other is never equal.
        /// </summary>
        public override int GetHashCode()
            => Key.GetHashCode();

        /// <summary>
        /// Null ids concatenate as empty strings, so an assembly with no element and no link has
        /// Key "-".
        /// </summary>
        private string Key => E?.UniqueId + "-" + DocInst?.UniqueId;
    }
}
