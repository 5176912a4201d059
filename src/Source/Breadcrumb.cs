/*
 * Keeps a back-navigation history of URLs in a list used like a stack, and sets a back button's
 * Enabled state to match. Add pushes a URL unless it equals the last entry. Back drops the last
 * entry and returns the one beneath it, or an empty string when only one entry remains.
 */
using zenvoVik.Utilities;
using System.Collections.Generic;
using System.Windows.Forms;

namespace zenvoVik.Source
{
    internal class Breadcrumb
    {
        private List<string> _history = new List<string>();

        public Breadcrumb()
        {
        }

        /// <summary>
        /// 履歴に追加
        /// </summary>
        public void Add(string url, Button backButton)
        {
            if (_history.Count == 0)
            {
                _history.Add(url);
                backButton.Enabled = false;
            }
            else
            {
                if (_history[_history.Count - 1] != url)
                {
                    _history.Add(url);
                    backButton.Enabled = true;
                }
                else
                {
                    if (_history.Count == 1)
                    {
                        backButton.Enabled = false;
                    }
                    else
                    {
                        backButton.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// バック（URL取得）
        /// </summary>
        public string Back()
        {
            // Back leaves the button alone. With [A, B, C] it removes C and returns B. Passing B
            // to Add then finds it already on top, so nothing is pushed, and the button stays
            // enabled because two entries remain.
            if (_history.Count == 1)
            {
                return "";
            }
            _history.RemoveAt(_history.Count - 1);
            return _history[_history.Count - 1];
        }

        /// <summary>
        /// 履歴をクリア
        /// </summary>
        public void Clear(Button backButton)
        {
            _history.Clear();
            backButton.Enabled = false;
        }
    }
}
