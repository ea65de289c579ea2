/*
 * A description attribute that rebuilds Description on every read from a key lookup, wrapped in a
 * prefix and postfix.
 */
using System.ComponentModel;

namespace EvdaNex.SplitExtentions.HelperClasses;
public class LocalizedAttributeSplitExtensions: DescriptionAttribute
{
  private string _defaultValue;
  private string _postfix;
  private string _prefix;

  public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix)
  : base(displayNameKey)
  {
    _defaultValue = defaultValue;
    _prefix = prefix;
    _postfix = postfix;
  }

  /// <summary>
  /// Empty prefix and postfix leave Description as the looked-up text alone.
  /// </summary>
  public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue) : this(displayNameKey, defaultValue, "", "")
  {
  }

  public override string Description
  {
    // DescriptionValue holds the key passed to the base constructor.
    get { return _prefix + Ac.Mui.Localization.GetString(DescriptionValue, _defaultValue) + _postfix; }
  }
}
