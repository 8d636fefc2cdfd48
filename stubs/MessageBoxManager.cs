// Stand-in for the MessageBoxManager helper, which relabels the buttons of the next message box
// through a Windows hook. It keeps the caption and lets MessageBox show as usual.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string OK = "OK";

        public static void Register()
        {
        }

        public static void Unregister()
        {
        }
    }
}
