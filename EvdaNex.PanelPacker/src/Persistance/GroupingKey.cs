/*
 * Describes one grouping key by identifier and name, plus options for splitting its text.
 * KeyProvider is skipped by XmlSerializer, so it comes back null after XML deserialization.
 */
using System.Xml.Serialization;
using EvdaNex.Common.Grouping;
using EvdaNex.PanelPacker.Models.Interfaces;
using EvdaNex.Wpf.Extensions.Base;

namespace EvdaNex.PanelPacker.Persistance
{
    public class GroupingKey : BindableBase
    {
        public string KeyGuid { get; set; }
        public string KeyName { get; set; }
        private string _splitByCharacter;

        public string SplitByCharacter
        {
            get { return _splitByCharacter; }
            // Unlike the plain auto-properties here, this setter goes through SetProperty from
            // BindableBase.
            set { SetProperty(ref _splitByCharacter, value); }
        }
        public int NumberOfLetters { get; set; }
        public int TakeSplitMember { get; set; } = 1;
        [XmlIgnore] public IKeyProvider<IPanelAssembly> KeyProvider { get; set; }
    }
}
