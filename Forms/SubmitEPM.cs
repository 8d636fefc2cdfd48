namespace EvmeNia.Forms
{
    /// <summary>
    /// Gathers the three parts of the licence (file, registry, database) at the start.
    /// restartFlag is 1 while the program restarts itself, so closing does not ask first.
    /// </summary>
    public class SubmitEPM : EvmeNia.CompoundControls.DisableActivatebutton
    {
        public static int restartFlag = 0;
    }
}
