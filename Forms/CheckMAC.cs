namespace EvmeNia.Forms
{
    /// <summary>
    /// Reads back the licence the start gathers; the decryption is the one the screens use to
    /// hide the activation and buy items.
    /// </summary>
    public class CheckMAC : EvmeNia.CompoundControls.DisableActivatebutton
    {
    }
}
