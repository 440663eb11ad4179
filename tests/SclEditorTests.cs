using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZALDARIO;

namespace Tests
{
    // ZALDARIO's list editor: Channel Lists and NeutralNumbersLists in DATALOG.
    public class SclEditorTests
    {
        // A DATALOG from the schema whose Measurements are `items`; the editor opened as a person does: Selections, ZALDARIO, List Editor.
        static sclEditor Open(params string[] items)
        {
            TestDb.NewFolder();
            TestDb.Make("DATALOG");
            TestDb.Run("DATALOG", "insert into Measurements values ('" + string.Join("'),('", items) + "')");
            Main main = TestDb.Open<Main>(new Fenvetra.Selections(), "ZALDARIO");
            return TestDb.Open<sclEditor>(main, "List Editor");
        }

        static T F<T>(sclEditor ed, string name)
        {
            return ZaldarioTests.Field<T>(ed, name);
        }

        // Clicks a button by its text (reached by field: Mono's SplitContainer hides its panels from Controls).
        static string[] Click(sclEditor ed, string text)
        {
            string[] fields = { "button_save", "button_xratio", "button_modify", "button_delete", "button_Copy_Databases" };
            return TestDb.WithMessageBoxes(() => fields.Select(f => F<Button>(ed, f)).First(b => b.Text == text).PerformClick());
        }

        // Clicks each item in the measurement list (ticking or unticking it).
        static void Tick(sclEditor ed, params string[] items)
        {
            CheckedListBox box = F<CheckedListBox>(ed, "checkedListBox_MeasurementList");
            foreach (string item in items)
            {
                int i = box.Items.IndexOf(item);
                box.SetItemChecked(i, !box.GetItemChecked(i));
                box.SelectedIndex = i;
            }
        }

        // New, a name, the items clicked, Save: returns the message boxes.
        static string[] Make(sclEditor ed, string name, params string[] items)
        {
            Click(ed, "New");
            F<TextBox>(ed, "textBox_ListName").Text = name;
            Tick(ed, items);
            return Click(ed, "Save");
        }

        static string[] Lists(sclEditor ed)
        {
            return F<ListBox>(ed, "listBox_Lists").Items.Cast<string>().ToArray();
        }

        static string[] Ticked(sclEditor ed)
        {
            return F<CheckedListBox>(ed, "checkedListBox_MeasurementList").CheckedItems.Cast<string>().ToArray();
        }

        static object Row(string table, string name)
        {
            return TestDb.Scalar("DATALOG", "select ListName || '|' || paramDeviceID || '|' || paramDeviceName || '|' || ifnull(paramGroupID, '-') from " + table + " where ListName = '" + name + "'");
        }

        [Fact]
        public void MakesModifiesAndDeletesAList()
        {
            sclEditor ed = Open("CH1", "CH2", "CH3", "CH4");
            TestDb.Run("DATALOG", "insert into NeutralNumbersLists(ListName, paramDeviceID) values ('N1', 'CH2')");
            Assert.Empty(Lists(ed));

            Click(ed, "New");
            F<TextBox>(ed, "textBox_ListName").Text = "My List";
            Tick(ed, "CH1", "CH3");
            Assert.Equal("CH1  CH3", F<TextBox>(ed, "textBox_chstring").Text);
            Assert.Contains(Click(ed, "Save"), m => m.Contains("MyList sucesfully saved"));
            Assert.Equal(new[] { "MyList" }, Lists(ed));
            Assert.Equal(new[] { "CH1", "CH3" }, Ticked(ed));
            Assert.Equal("CH1, CH3", F<TextBox>(ed, "textBox_chstring").Text);
            Assert.Equal("MyList|CH1|CH3|-", Row("ChannelLists", "MyList"));

            Tick(ed, "CH1", "CH4");
            Assert.Contains(Click(ed, "Modify"), m => m.Contains("MyList sucesfully created"));
            Assert.Equal("MyList|CH3|CH4|-", Row("ChannelLists", "MyList"));
            Assert.Equal(1L, TestDb.Scalar("DATALOG", "select count(*) from ChannelLists"));

            F<RadioButton>(ed, "radioButton_NET").Checked = true;
            Assert.Equal("NeutralNumbersLists", ed.Text);
            Assert.Equal(new[] { "N1" }, Lists(ed));
            Assert.Equal(new[] { "CH2" }, Ticked(ed));
            F<RadioButton>(ed, "radioButton_CL").Checked = true;
            Assert.Equal(new[] { "MyList" }, Lists(ed));
            Assert.Equal(new[] { "CH3", "CH4" }, Ticked(ed));

            Assert.Contains(Click(ed, "Delete"), m => m.Contains("MyList sucesfully deleted"));
            Assert.Empty(Lists(ed));
            Assert.Equal(0L, TestDb.Scalar("DATALOG", "select count(*) from ChannelLists"));
            Assert.Equal(1L, TestDb.Scalar("DATALOG", "select count(*) from NeutralNumbersLists"));
            ed.Close();
        }

        [Fact]
        public void AnEmptyNameOrSelectionIsRefused()
        {
            sclEditor ed = Open("CH1", "CH2");
            Assert.Contains(Make(ed, "", "CH1"), m => m.Contains("There are no fields selected and/or the list name is empty"));
            Assert.Contains(Make(ed, "A"), m => m.Contains("There are no fields selected and/or the list name is empty"));
            Assert.Equal(0L, TestDb.Scalar("DATALOG", "select count(*) from ChannelLists"));

            Make(ed, "A", "CH1");
            F<TextBox>(ed, "textBox_ListName").Text = "";
            Tick(ed, "CH2");
            string[] shown = Click(ed, "Modify");
            Assert.Contains(shown, m => m.Contains("Please enter a list name"));
            Assert.DoesNotContain(shown, m => m.Contains("created"));
            Tick(ed, "CH1");
            shown = Click(ed, "Modify");
            Assert.Contains(shown, m => m.Contains("Please select some channel or neutral number fields"));
            Assert.DoesNotContain(shown, m => m.Contains("created"));
            Assert.Equal("A|CH1|-|-", TestDb.Scalar("DATALOG", "select ListName || '|' || paramDeviceID || '|' || ifnull(paramDeviceName, '-') || '|-' from ChannelLists"));
            ed.Close();
        }

        [Fact]
        public void AChannelListKeeps40ItemsANeutralNumbersList30()
        {
            string[] items = Enumerable.Range(1, 45).Select(i => "M" + i.ToString("00")).ToArray();
            sclEditor ed = Open(items);
            Make(ed, "Big", items);
            Assert.Equal(40, Ticked(ed).Length);
            Assert.Equal("M40", TestDb.Scalar("DATALOG", "select paramCageForward from ChannelLists"));

            F<RadioButton>(ed, "radioButton_NET").Checked = true;
            Make(ed, "Small", items);
            Assert.Equal(items.Take(30), Ticked(ed));
            Assert.Equal("M30", TestDb.Scalar("DATALOG", "select paramPlaceCond5 from NeutralNumbersLists"));
            Assert.Equal(new[] { "Small" }, Lists(ed));
            ed.Close();
        }

        [Fact]
        public void CopyReplacesTheListsWithSetsAndNeutralnAndEditingGoesOn()
        {
            sclEditor ed = Open("CH1", "CH2");
            TestDb.Run("DATALOG", "insert into SETS(Issue, ListName, paramDeviceID) values (5, 'S1', 'CH1');" +
                "insert into NEUTRALN(ListName, paramDeviceID) values ('N9', 'CH2');" +
                "insert into ChannelLists(ListName, paramDeviceID) values ('Old', 'CH2')");
            Assert.Contains(Click(ed, "Copy"), m => m.Contains("Copy done"));
            Assert.Equal(new[] { "S1" }, Lists(ed));
            Assert.Equal(new[] { "CH1" }, Ticked(ed));

            Make(ed, "After", "CH2");
            Assert.Equal(new[] { "S1", "After" }, Lists(ed));
            F<ListBox>(ed, "listBox_Lists").SelectedIndex = 1;
            Tick(ed, "CH1");
            Assert.Contains(Click(ed, "Modify"), m => m.Contains("After sucesfully created"));
            Assert.Equal("After|CH1|CH2|-", Row("ChannelLists", "After"));
            Assert.Contains(Click(ed, "Delete"), m => m.Contains("After sucesfully deleted"));
            Assert.Equal(new[] { "S1" }, Lists(ed));

            F<RadioButton>(ed, "radioButton_NET").Checked = true;
            Assert.Equal(new[] { "N9" }, Lists(ed));
            ed.Close();
        }
    }
}
