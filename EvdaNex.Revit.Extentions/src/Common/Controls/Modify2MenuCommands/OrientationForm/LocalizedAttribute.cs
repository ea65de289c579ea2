using System;
using System.ComponentModel;

namespace EvdaNex.Revit.Extentions.Common.Controls.Modify2MenuCommands.OrientationForm
{
    /// <summary>
    /// Caption of an enum member: the localized text of the key, or the default text.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class LocalizedAttribute : DescriptionAttribute
    {
        private readonly string _defaultText;

        public LocalizedAttribute(string key, string defaultText) : base(key)
        {
            _defaultText = defaultText;
        }

        public override string Description => Ac.Mui.Localization.GetString(DescriptionValue, _defaultText);
    }
}
