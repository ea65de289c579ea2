// AppDomainUtils is a namespace of EvdaNex.Utilities that some files reach as "AppDomainUtils.X";
// Localization is Ac.Mui's, not System.Windows.Localization.
global using AppDomainUtils = EvdaNex.Utilities.AppDomainUtils;
global using Localization = Ac.Mui.Localization;
