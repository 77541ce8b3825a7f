/*
 * Tests for the operator's recruit browser, listRecruits, driven through its own handlers by Ui.
 * Each test starts from a reset database with three recruits that get ids 1 to 3. The second and
 * third share a phone number, and each has a different study place. Tests read the displayed name
 * and counter through Shown, run searches through Search, and compare the message-box texts that
 * each click returns. Together they pin down one behaviour: the arrows step through the whole
 * table until a search finds something, and after that they step through the search results.
 */
using System.Linq;
using System.Windows.Forms;
using recrruit2.Operator;
using Xunit;

namespace recrruit2.Tests
{
    public class OperatorTests
    {
        /// <summary>
        /// xUnit builds a new instance for every Fact, so each test gets this fresh data. TRUNCATE
        /// in Db.Reset restarts the ids at 1.
        /// </summary>
        public OperatorTests()
        {
            Db.Reset();
            Db.Recruit("Иванов", "Иван", "Иванович", phone: "79991112233", study: "МГУ", born: "2003-01-02");
            Db.Recruit("Петров", "Пётр", "Петрович", phone: "79994445566", study: "МАИ", born: "2004-03-04");
            // The third recruit reuses the second's phone number, so a phone search finds exactly
            // two records.
            Db.Recruit("Сидоров", "Сидор", "Сидорович", phone: "79994445566", study: "Завод", born: "2005-05-06");
        }

        /// <summary>
        /// Joins the name label with the position label, giving for example "Петров Пётр Петрович
        /// 2/3" on the second of three records.
        /// </summary>
        static string Shown(listRecruits list)
        {
            return Ui.Get<Label>(list, "Name_label").Text + " " + Ui.Get<Label>(list, "label11").Text;
        }

        /// <summary>
        /// The tests use mode 0 for a full-name search and mode 1 for a phone search. The result is
        /// the list of message-box texts that the search click showed.
        /// </summary>
        static System.Collections.Generic.List<string> Search(listRecruits list, int mode, string text)
        {
            Ui.Get<ComboBox>(list, "comboBox2").SelectedIndex = mode;
            Ui.Text(list, "textBox1", text);
            return Ui.Click(list, "button1_Click");
        }

        [Fact]
        public void BrowsesRecruitsOneByOne()
        {
            listRecruits list = new listRecruits();
            Assert.Equal("Иванов Иван Иванович 1/3", Shown(list));
            // The back arrow starts disabled on the first record, and the next arrow is disabled
            // on the last record (checked at 42).
            Assert.False(Ui.Get<Button>(list, "b_back").Enabled);

            // An empty list means that stepping showed no message box.
            Assert.Empty(Ui.Click(list, "b_next_Click"));
            Assert.Equal("Петров Пётр Петрович 2/3", Shown(list));
            Ui.Click(list, "b_next_Click");
            Assert.Equal("Сидоров Сидор Сидорович 3/3", Shown(list));
            Assert.False(Ui.Get<Button>(list, "b_next").Enabled);

            Ui.Click(list, "b_back_Click");
            Assert.Equal("Петров Пётр Петрович 2/3", Shown(list));
            Assert.True(Ui.Get<Button>(list, "b_next").Enabled);
        }

        [Fact]
        public void SearchesByFioAndPhoneAndStepsThroughTheResults()
        {
            listRecruits list = new listRecruits();
            // The test first moves to record 3/3, to show that a search restarts the counter at 1
            // of the result count.
            Ui.Click(list, "b_next_Click");
            Ui.Click(list, "b_next_Click");

            Assert.Equal(new[] { "Найдены 1 запись(ей)" }, Search(list, 0, "Петров Пётр Петрович"));
            Assert.Equal("Петров Пётр Петрович 1/1", Shown(list));

            // A second search replaces the first result set: 1/1 becomes 1/2.
            Assert.Equal(new[] { "Найдены 2 запись(ей)" }, Search(list, 1, "79994445566"));
            Assert.Equal("Петров Пётр Петрович 1/2", Shown(list));
            Assert.Empty(Ui.Click(list, "b_next_Click"));
            Assert.Equal("Сидоров Сидор Сидорович 2/2", Shown(list));
            Ui.Click(list, "b_back_Click");
            Assert.Equal("Петров Пётр Петрович 1/2", Shown(list));
        }

        [Fact]
        public void SearchesByTwoTickedCategoryValues()
        {
            listRecruits list = new listRecruits();
            // Category 0 lists the distinct study places in the order the recruits were inserted.
            // Ticking the second and third places matches two recruits.
            Ui.Get<ComboBox>(list, "comboBox1").SelectedIndex = 0;
            CheckedListBox values = Ui.Get<CheckedListBox>(list, "checkedListBox1");
            Assert.Equal(new[] { "МГУ", "МАИ", "Завод" }, values.Items.Cast<string>());
            values.SetItemChecked(1, true);
            values.SetItemChecked(2, true);

            Assert.Equal(new[] { "Найдены 2 запись(ей)" }, Ui.Click(list, "button1_Click"));
            Assert.Equal("Петров Пётр Петрович 1/2", Shown(list));
            Ui.Click(list, "b_next_Click");
            Assert.Equal("Сидоров Сидор Сидорович 2/2", Shown(list));
        }

        [Fact]
        public void BrowsingOverMissingIdsShowsNoErrorAndGoesOn()
        {
            // Only id 3 is left, yet the test expects the form to open without any box and to keep
            // all four search modes.
            Db.Exec("DELETE FROM Recruits WHERE id < 3");
            listRecruits list = null;

            Assert.Empty(Ui.Boxes(() => list = new listRecruits()));
            Assert.Equal(4, Ui.Get<ComboBox>(list, "comboBox2").Items.Count);
            Assert.Empty(Ui.Click(list, "b_next_Click"));
            Assert.Empty(Ui.Click(list, "b_next_Click"));
            // After two steps the remaining recruit is shown with the counter 3/3.
            Assert.Equal("Сидоров Сидор Сидорович 3/3", Shown(list));
        }

        [Fact]
        public void APlaceholderAfterASearchStepsTheTableOnly()
        {
            listRecruits list = new listRecruits();
            Search(list, 1, "79994445566");
            // Going back to mode 0 after a successful phone search makes the next arrow step the
            // table (1/3 to 2/3) instead of the two results.
            Ui.Get<ComboBox>(list, "comboBox2").SelectedIndex = 0;

            Assert.Empty(Ui.Click(list, "b_next_Click"));
            Assert.Equal("Петров Пётр Петрович 2/3", Shown(list));
        }

        [Fact]
        public void AFailedSearchLeavesTheArrowsOnTheTable()
        {
            listRecruits list = new listRecruits();

            // A phone number with no match gives only the not-found message. The next arrow keeps
            // stepping the table.
            Assert.Equal(new[] { "Записей не найденно" }, Search(list, 1, "70000000000"));
            Assert.Empty(Ui.Click(list, "b_next_Click"));
            Assert.Equal("Петров Пётр Петрович 2/3", Shown(list));
        }

        [Fact]
        public void AnFioOfTwoWordsShowsTheFormatMessageOnly()
        {
            listRecruits list = new listRecruits();

            // A two-word name is rejected before any lookup, so the display stays on the first
            // record.
            Assert.Equal(new[] { "Неверный формат ФИО" }, Search(list, 0, "Петров Пётр"));
            Assert.Equal("Иванов Иван Иванович 1/3", Shown(list));
        }
    }
}
