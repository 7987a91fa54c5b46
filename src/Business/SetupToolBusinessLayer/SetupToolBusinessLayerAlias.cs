// Callers write SetupToolBusinessLayer.CodeHandler / SetupToolBusinessLayer.SnapShotEventArgs under
// "using Cognex.GalnoRia.DataMan.Business;"; this alias joins that spelling to the namespace.
global using SetupToolBusinessLayer = Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
