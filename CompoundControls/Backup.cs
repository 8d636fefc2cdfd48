namespace EvmeNia.CompoundControls
{
    /// <summary>
    /// restartFlag is 1 while the program restarts after a backup or restore, so closing does not
    /// ask first.
    /// </summary>
    public static class Backup
    {
        public static int restartFlag = 0;
    }
}
