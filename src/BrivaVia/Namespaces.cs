// Namespaces that PlayfabManager.cs imports and that hold no type of this project.
namespace BrivaVia.Lantelin.Shop { }
namespace BrivaVia.Lantelin.NextTimeChecker { }
namespace BrivaVia.Lantelin.Shared { }
namespace BrivaVia.Lantelin.Shared.Prize { }
namespace BrivaVia.Lantelin.Cards { }
namespace BrivaVia.Lantelin.Events { }
namespace BrivaVia.WizardUnited.Point { }
namespace BrivaVia.WizardUnited.RateApp { }
namespace BrivaVia.WizardUnited.Offer { }
