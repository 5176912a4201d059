/*
 * A license entry dialog. The caller sets the prompt before showing it and reads the entered
 * license afterward.
 */
using System.Windows.Forms;

namespace zenvoVik.Library_Quasatia.LicenseAuth
{
    /// <summary>
    /// ライセンス入力フォーム
    /// </summary>
    internal partial class LicenseInputForm : Form
    {
        public LicenseInputForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 案内文を設定
        /// </summary>
        public void SetPrompt(string prompt)
        {
            labelPrompt.Text = prompt;
        }

        /// <summary>
        /// 入力されたライセンス
        /// </summary>
        public string GetLicense()
        {
            // Leading and trailing whitespace is removed, so "  ABC " returns "ABC".
            return textBoxLicense.Text.Trim();
        }
    }
}
