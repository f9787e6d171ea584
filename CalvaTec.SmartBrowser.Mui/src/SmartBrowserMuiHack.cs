namespace CalvaTec.SmartBrowser.Mui;
/// <summary>
/// Declares no members, so instances carry no state or behaviour.
/// </summary>
public class SmartBrowserMuiHack
{
    // Class empty
}
