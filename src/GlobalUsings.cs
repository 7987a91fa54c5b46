// FormMain.WorkersAndToolbars.cs names the browser host interfaces UCOM.IOleClientSite, UCOM.IDocHostUIHandler, ... while the
// other parts of FormMain name them unqualified; this alias makes both spellings the same types.
global using UCOM = Cognex.GalnoRia.DataMan.UI;
