/*
 * Shows a plain message box with the text over the given owner window.
 */
using System.Windows.Forms;

namespace Welroria.Services.Message {
    public static class WelroriaMessage {
        public static void Show(IWin32Window owner, string metin) {
            MessageBox.Show(owner, metin);
        }
    }
}
