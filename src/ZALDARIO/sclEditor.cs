/*
 * A form for editing named lists of measurement fields, held in the ChannelLists and
 * NeutralNumbersLists tables of DATALOG, with every database call going through sqL. The radio
 * buttons choose the table. ResetEditor reloads the list names, the measurement items and the
 * ticks for the selected list. Picking a list fills the name box, the field text and the ticks
 * from its row. The New/Save, Modify, Delete and Copy buttons write through sqL and then reload.
 * IssueVar is shared by updatescl and button_modify_Click so that a failed check suppresses the
 * success message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ZALDARIO
{
    public partial class sclEditor : Form
    {
        Subsystem.SqlLib sqL;
        /// <summary>
        /// Holds 0 by default. updatescl sets it to 1 when a check fails, and button_modify_Click
        /// reads it and then sets it back to 0.
        /// </summary>
        Int32 IssueVar;
        public sclEditor()
        {
            InitializeComponent();
            sqL = new Subsystem.SqlLib();

            // radioButton_CL is already checked in the designer, so this assignment raises no
            // CheckedChanged. The first load therefore happens in sclEditor_Load.
            radioButton_CL.Checked = true;
            checkedListBox_MeasurementList.MultiColumn = true;
            checkedListBox_MeasurementList.ThreeDCheckBoxes = true;
            // With MultiColumn on, the items flow into columns 60 pixels wide.
            checkedListBox_MeasurementList.ColumnWidth = 60;
        }

        /// <summary>
        /// Picks the table from the radio buttons and binds that table's list names to
        /// listBox_Lists. It also sets the window title to match the table.
        /// </summary>
        private void ListThem()
        {
            String tb_name = "ChannelLists";
            if (radioButton_NET.Checked == true)
            {
                tb_name = "NeutralNumbersLists";
            }
            List<String> list = new List<String>();
            if (tb_name == "ChannelLists")
            {
                list = sqL.GetDatatableList("DATALOG", tb_name);
                listBox_Lists.DataSource = list;
                this.Text = "Channel Lists";
            }

            if (tb_name == "NeutralNumbersLists")
            {
                list = sqL.GetDatatableList("DATALOG", tb_name);
                listBox_Lists.DataSource = list;
                this.Text = "NeutralNumbersLists";
            }
        }



        private void getMeasurements()
        {
            // Only the MItem column of each Measurements row is used. Clearing the items also
            // drops every existing tick.
            DataTable measurements = sqL.GetDataSet("DATALOG", "select * from Measurements");
            checkedListBox_MeasurementList.Items.Clear();
            foreach (DataRow row in measurements.Rows)
            {
                checkedListBox_MeasurementList.Items.Add(row["MItem"].ToString());
            }
        }

        /// <summary>
        /// Reads the first row stored under the selected list name and collects every non-blank
        /// cell from column 2 onward. Columns 0 and 1 are skipped. For example, a row of (x, y,
        /// "V1", "", "I2") gives ["V1", "I2"] and the text "V1, I2". When no row matches, the list
        /// comes back empty.
        /// </summary>
        private List<String> fillCheckList()
        {
            String listName; List<String> items; DataTable clList;
            // SelectedValue is null when the list box is empty, and the "" fallback then matches
            // no list name.
            listName = listBox_Lists.GetItemText(listBox_Lists.SelectedValue ?? "");
            clList = new DataTable();
            items = new List<String>();
            if (radioButton_CL.Checked == true)
            {
                // Single quotes are doubled because the name is placed inside an SQL string
                // literal.
                clList = sqL.GetDataSet("DATALOG", "select * from ChannelLists where ListName = '" + listName.Replace("'", "''") + "'");
                // Checking Rows.Count in the loop condition keeps an empty result from indexing
                // Rows[0].
                for (int i = 2; clList.Rows.Count > 0 && i < clList.Columns.Count; i++)
                {
                    if (clList.Rows[0][i].ToString() != "")
                    {
                        items.Add(clList.Rows[0][i].ToString());
                    }
                }
                textBox_ListName.Text = listName;

                textBox_chstring.Text = String.Join(", ", items.ToArray());
            }

            if (radioButton_NET.Checked == true)
            {
                clList = sqL.GetDataSet("DATALOG", "select * from NeutralNumbersLists where ListName = '" + listName.Replace("'", "''") + "'");
                for (int i = 2; clList.Rows.Count > 0 && i < clList.Columns.Count; i++)
                {
                    if (clList.Rows[0][i].ToString() != "")
                    {
                        items.Add(clList.Rows[0][i].ToString());
                    }
                }
                textBox_ListName.Text = listName;
                textBox_chstring.Text = String.Join(", ", items.ToArray());
            }
            return items;
        }

        /// <summary>
        /// Unticks every item, then ticks each item whose text exactly equals an entry in items.
        /// </summary>
        private void checkCheckboxes(List<string> items)
        {
            // The checked indices are copied to a list first, because unchecking changes
            // CheckedIndices while it is being walked.
            foreach (int x in checkedListBox_MeasurementList.CheckedIndices.Cast<int>().ToList())
            {
                checkedListBox_MeasurementList.SetItemCheckState(x, CheckState.Unchecked);
            }

            for (int i = 0; i < checkedListBox_MeasurementList.Items.Count; i++)
            {
                if (items.Contains((string)checkedListBox_MeasurementList.Items[i]))
                {
                    checkedListBox_MeasurementList.SetItemChecked(i, true);
                }
            }
        }

        /// <summary>
        /// The order matters. ListThem must come first because fillCheckList reads the reloaded
        /// selection. getMeasurements must run before checkCheckboxes because it clears all the
        /// items.
        /// </summary>
        private void ResetEditor()
        {
            groupBox_Save.Visible = false;
            panel4.Visible = true;
            checkedListBox_MeasurementList.Enabled = true;
            listBox_Lists.Enabled = true;
            ListThem();
            getMeasurements();
            checkCheckboxes(fillCheckList());
        }

        /// <summary>
        /// Checks the name and the ticks, then builds inserts. Slot 0 holds the name, and the next
        /// 30 (neutral numbers) or 40 (channels) slots hold the ticked items in list order. Slots
        /// with no ticked item stay null. For example, a channel list with 3 ticks gives 41 slots:
        /// name, a, b, c, then 37 nulls. issue is passed on to the sqL insert call.
        /// </summary>
        private void updatescl(int issue)
        {
            if (textBox_ListName.Text.Length < 1)
            {
                MessageBox.Show("Please enter a list name");
                IssueVar = 1;
                // An empty name reloads the editor, while an empty selection below returns without
                // reloading.
                ResetEditor();
                return;
            }

            // Together these two replacements remove every space. For example, "My List, A"
            // becomes "My ListA" and then "MyListA".
            textBox_ListName.Text = textBox_ListName.Text.Replace(", ", "");
            textBox_ListName.Text = textBox_ListName.Text.Replace(" ", "");


            String[] measval = new String[200];
            Int32 length = 0;

            if (checkedListBox_MeasurementList.CheckedItems.Count < 1)
            {
                MessageBox.Show("Please select some channel or neutral number fields");
                IssueVar = 1;
                return;
            }

            for (int i = 0; i < checkedListBox_MeasurementList.Items.Count; i++)
            {
                if (checkedListBox_MeasurementList.GetItemChecked(i))
                {
                    // Joining a single string returns it unchanged, so each slot holds just the
                    // item text.
                    measval[length] = String.Join(", ", (string)checkedListBox_MeasurementList.Items[i]);
                    length = length + 1;
                }
            }


            // Only the first 30 or 40 ticked items reach inserts, and any others are dropped.
            Int32 valstringlength = 31;

            if (radioButton_CL.Checked == true)
            {
                valstringlength = 41;
            }

            String[] inserts = new String[valstringlength];

            inserts[0] = textBox_ListName.Text;
            for (int i = 1; i < valstringlength; i++)
            {
                inserts[i] = measval[i - 1];
            }

            if (radioButton_NET.Checked == true)
            {
                sqL.sCLinsert("DATALOG", inserts, issue);
            }

            if (radioButton_CL.Checked == true)
            {
                sqL.nETinsert("DATALOG", inserts, issue);
            }
        }

        /// <summary>
        /// Rebuilds the selected-fields text from the ticked items. Each item is left-padded to at
        /// least 3 characters and the items are joined by two spaces. For example, ["V", "I12"]
        /// gives "  V  I12".
        /// </summary>
        private void checkBox_SelectAll_Checked(object sender, EventArgs e)
        {
            String[] measval = new String[200];
            Int32 length = 0;
            for (int i = 0; i < checkedListBox_MeasurementList.Items.Count; i++)
            {
                // If this item is checked.
                if (checkedListBox_MeasurementList.GetItemChecked(i))
                {
                    measval[length] = String.Join(", ", (string)checkedListBox_MeasurementList.Items[i]);
                    measval[length] = measval[length].PadLeft(3, ' ');
                    length = length + 1;
                }
            }
            String[] selected = new String[length];
            for (int i = 0; i < length; i++)
            {
                selected[i] = measval[i];
            }
            textBox_chstring.Text = String.Join("  ", selected);
        }



        private void sclEditor_Load(object sender, EventArgs e)
        {
            ResetEditor();
        }

        /// <summary>
        /// Fills the name and field boxes from the selected list's row and ticks the matching
        /// items.
        /// </summary>
        private void listBox_Lists_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillCheckList();
            checkCheckboxes(fillCheckList());
        }

        /// <summary>
        /// Switching type unchecks one radio button and checks the other, so both handlers run and
        /// ResetEditor runs twice.
        /// </summary>
        private void radioButton_CL_CheckedChanged(object sender, EventArgs e)
        {
            ResetEditor();
        }

        private void radioButton_NET_CheckedChanged(object sender, EventArgs e)
        {
            ResetEditor();
        }

        /// <summary>
        /// Looks up the highest Issue stored under the selected name and passes it to updatescl. A
        /// success message appears only if updatescl left IssueVar at 0.
        /// </summary>
        private void button_modify_Click(object sender, EventArgs e)
        {
            String maxIssue = "";
            String clname = listBox_Lists.GetItemText(listBox_Lists.SelectedValue);

            if (radioButton_CL.Checked == true)
            {
                maxIssue = sqL.ExecuteScalar("DATALOG", "SELECT MAX(Issue) FROM ChannelLists where ListName = '" + clname.Replace("'", "''") + "'");
            }
            else
            {
                maxIssue = sqL.ExecuteScalar("DATALOG", "SELECT MAX(Issue) FROM NeutralNumbersLists where ListName = '" + clname.Replace("'", "''") + "'");
            }

            updatescl(Convert.ToInt16(maxIssue));

            if (IssueVar == 0)
            {
                MessageBox.Show(clname + " sucesfully created");
            }

            // Resetting the flag means the next click starts from a passing state.
            IssueVar = 0;
        }

        /// <summary>
        /// Finds the highest Issue for the selected name and passes it, with the table name, to
        /// sCLdelete. The editor is then reloaded.
        /// </summary>
        private void button_delete_Click(object sender, EventArgs e)
        {
            String maxIssue = "";
            String clname = listBox_Lists.GetItemText(listBox_Lists.SelectedValue);

            if (radioButton_CL.Checked == true)
            {
                maxIssue = sqL.ExecuteScalar("DATALOG", "SELECT MAX(Issue) FROM ChannelLists where ListName = '" + clname.Replace("'", "''") + "'");
                sqL.sCLdelete("DATALOG", Convert.ToInt16(maxIssue), "ChannelLists");
            }
            else
            {
                maxIssue = sqL.ExecuteScalar("DATALOG", "SELECT MAX(Issue) FROM NeutralNumbersLists where ListName = '" + clname.Replace("'", "''") + "'");
                sqL.sCLdelete("DATALOG", Convert.ToInt16(maxIssue), "NeutralNumbersLists");
            }

            MessageBox.Show(clname + " sucesfully deleted");
            ResetEditor();
        }


        /// <summary>
        /// Enters new-list mode: the list box is locked, the Edit group is hidden and the Save
        /// group is shown. The ticks and both text boxes are cleared. ResetEditor leaves this mode.
        /// </summary>
        private void button_save_Click(object sender, EventArgs e)
        {
            listBox_Lists.Enabled = false;
            panel4.Visible = false;
            groupBox_Save.Visible = true;
            foreach (int x in checkedListBox_MeasurementList.CheckedIndices.Cast<int>().ToList())
            {
                checkedListBox_MeasurementList.SetItemCheckState(x, CheckState.Unchecked);
            }
            textBox_ListName.Text = "";
            textBox_chstring.Text = "";

        }

        /// <summary>
        /// Wired to the checked list's SelectedIndexChanged, so the field text is rebuilt as items
        /// are clicked.
        /// </summary>
        private void button_selectall_Click(object sender, EventArgs e)
        {
            checkBox_SelectAll_Checked(null, null);
        }

        /// <summary>
        /// Needs both a name and some field text. A new list is written with issue 0. ResetEditor
        /// runs on either branch, which returns the form to edit mode.
        /// </summary>
        private void button_xratio_Click(object sender, EventArgs e)
        {
            if (textBox_ListName.Text.Length > 0 && textBox_chstring.Text.Length > 0)
            {
                updatescl(0);
                MessageBox.Show(textBox_ListName.Text + " sucesfully saved");
            }
            else
            {
                MessageBox.Show("There are no fields selected and/or the list name is empty");
            }
            ResetEditor();

        }

        /// <summary>
        /// Calls copytable once for each list table, passing DATALOG with NEUTRALN or SETS. The
        /// editor is then reloaded to show the result.
        /// </summary>
        private void button_Copy_Databases_Click(object sender, EventArgs e)
        {
            sqL.copytable("DATALOG", "NEUTRALN", "NeutralNumbersLists");
            sqL.copytable("DATALOG", "SETS", "ChannelLists");
            ResetEditor();
            MessageBox.Show("Copy done");

        }
    }
}
