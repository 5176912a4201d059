/*
 * Builds a chain of labelled drop-down lists in a FlowLayoutPanel to narrow a list of items step
 * by step, one level per position in each item's J_dataList. Each JokenPanel shows the distinct
 * values at its level. Choosing one filters its items, and if they have further levels, it adds a
 * child panel holding a new JokenPanel for the next level. GetList follows these children to the
 * deepest one and returns the items matching its choice; Valid and GetSyobunHimoku rely on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using zenvoVik.Data;
using zenvoVik.Header;

namespace zenvoVik.Source
{
    internal class JokenPanel
    {
        private string _selectName;
        private List<T1> _list;
        private FlowLayoutPanel _parentPanel;
        private FlowLayoutPanel _childPanel;
        private int _level;
        private JokenPanel _jokenPanel;
        private ComboBox _comboBox;
        private static ComboBoxEnum.TSyobunHimoku _syobunHimoku;

        public JokenPanel(FlowLayoutPanel layoutPanel, string selectName, List<T1> list, int level)
        {
            _selectName = selectName;
            _list = new List<T1>();
            foreach (var l in list)
            {
                _list.Add(l);
            }

            _parentPanel = layoutPanel;
            _level = level;

            var label = new Label();
            label.Size = new System.Drawing.Size(280, 21);
            label.AutoSize = false;
            label.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // The label shows the J_nameList entry of the first item at this level, so items at
            // one level are taken to share level names. An empty list makes First throw.
            var groupedList = _list.GroupBy(i => i.J_nameList[_level]);
            label.Text = groupedList.First().Key;
            _parentPanel.Controls.Add(label);

            var comboBox = new ComboBox();
            _comboBox = comboBox;
            comboBox.Size = new System.Drawing.Size(280, 21);
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;

            var g = comboBox.CreateGraphics();
            int maxWidth = 0;
            var groupedList2 = _list.GroupBy(i => i.J_dataList[_level]);
            foreach (var key in groupedList2)
            {
                comboBox.Items.Add(key.Key);
                maxWidth = (int)Math.Max(maxWidth, g.MeasureString(key.Key, comboBox.Font).Width);
            }

            g.Dispose();
            comboBox.DropDownWidth = maxWidth + 25;

            _parentPanel.Controls.Add(comboBox);

            // Setting SelectedIndex raises SelectedIndexChanged, so a level with one value selects
            // itself and builds the next level at once, cascading through every single-choice
            // level.
            if (comboBox.Items.Count == 1)
            {
                comboBox.SelectedIndex = 0;
            }

        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            var comboBox = (ComboBox)sender;
            var list = new List<T1>();
            var find = _list.Where(a => a.J_dataList[_level] == comboBox.Text);
            foreach (var f in find)
            {
                list.Add(f);
            }

            if (_childPanel != null)
            {
                // The old child panel is removed and disposed before a new one is built, so
                // changing an upper choice discards every lower level and its selections.
                _parentPanel.Controls.Remove(_childPanel);
                _childPanel.Dispose();
                _childPanel = null;
            }

            // Depth is read from the first matching item only. With three J_dataList values and
            // _level 1, 3 - 1 > 1 adds level 2; at _level 2, no child is made.
            if (find.First().J_dataList.Count - 1 > _level)
            {
                _childPanel = new FlowLayoutPanel();
                _childPanel.Size = new System.Drawing.Size(289, 300);
                _childPanel.Margin = new Padding(0, 0, 0, 0);

                _parentPanel.Controls.Add(_childPanel);

                _jokenPanel = new JokenPanel(_childPanel, comboBox.Text, list, _level + 1);
            }

        }

        public List<T1> GetList()
        {
            if (_childPanel != null)
            {
                return _jokenPanel.GetList();
            }
            else
            {
                return _list.Where(a => a.J_dataList[_level] == _comboBox.Text).ToList();
            }
        }

        public ComboBoxEnum.TSyobunHimoku GetSyobunHimoku()
        {
            // Uses the first item of GetList, and indexing throws when nothing matches, so check
            // Valid first.
            return (ComboBoxEnum.TSyobunHimoku)GetList()[0].SyobunhiTypeID;
        }

        public bool Valid()
        {
            if (GetList().Count == 0)
            {
                return false;
            }
            return true;
        }
    }
}
