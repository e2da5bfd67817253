namespace Telerik.WinControls { }
