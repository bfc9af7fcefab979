using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// Drives the real Form1 as a user does: tables are written into a fresh folder that becomes
    /// the current directory, the combo-box item is picked, the button is clicked, and the lines
    /// of listBox1 are read back.
    /// </summary>
    public class Form1Tests
    {
        const string NoFile = "============请先选择文件============";
        const string NothingFound = "============没有检测到不正常行============";

        // files holds pairs of bare file name and content; item null leaves the combo box empty.
        static string[] Check(string comboBox, string button, string item, params string[] files)
        {
            string old = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            for (int i = 0; i < files.Length; i += 2)
                File.WriteAllText(Path.Combine(dir, files[i]), files[i + 1], Encoding.GetEncoding("GB2312"));
            Directory.SetCurrentDirectory(dir);
            try
            {
                using (Form1 form = new Form1())
                using (Timer timer = new Timer { Interval = 100 })
                {
                    // A message box is closed by the timer, which ticks inside its modal loop; its
                    // text, kept by Mono's message-box form in msgbox_text, follows the list's lines.
                    List<string> boxes = new List<string>();
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToArray())
                        {
                            boxes.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                            box.Close();
                        }
                    };
                    timer.Start();
                    form.Show();
                    if (item != null) ((ComboBox)form.Controls[comboBox]).SelectedItem = item;
                    ((Button)form.Controls[button]).PerformClick();
                    return ((ListBox)form.Controls["listBox1"]).Items.Cast<object>().Select(o => o.ToString()).Concat(boxes).ToArray();
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(old);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FormatCheckListsPhysicalLinesOfRowsWithOtherFieldCounts()
        {
            string skill = "#说明\t表头\n#第二行注释\n1\t火球\t10\t20\n2\t冰箭\t11\t21\n3\t雷击\t12\n#中间注释\n4\t治疗\t13\t23\t99\n5\t护盾\t14\t24\n";
            Assert.Equal(new[] { "第5行与对比行不同，请检查格式是否正确！", "第7行与对比行不同，请检查格式是否正确！" },
                Check("comboBox1", "button9", "skill.txt", "skill.txt", skill));
            Assert.Equal(new[] { NoFile }, Check("comboBox1", "button9", null));
        }

        [Fact]
        public void DuplicateCheckListsRepeatedIdsOfTheTablesIdColumn()
        {
            string enemy = "#编号\nx\tx\t3\nx\tx\t1\nx\tx\t3\n";
            Assert.Equal(new[] { "3重复" }, Check("comboBox2", "button10", "enemy.txt", "enemy.txt", enemy));
            Assert.Equal(new[] { NothingFound }, Check("comboBox2", "button10", "msg.txt", "msg.txt", "#编号\n1\ta\n2\ta\n"));
            // A row too short to hold the ID column is named in a message box, the whole line quoted.
            Assert.Equal(new[] { "第3行有错误，请在文本中搜索检查下 “x\tx”这个字符串！另外，错误信息：Index was outside the bounds of the array." },
                Check("comboBox2", "button10", "enemy.txt", "enemy.txt", "#编号\nx\tx\t3\nx\tx\n"));
        }

        // The target table has only ID 5, and a row too short for its ID column. The source rows
        // hold, in their reference slots: 5 then "0"s; "" then 6 last; all "0"; all ""; and last a
        // row that ends before its first slot. Only 6 is missing, but enemy→enemyai skips no empty
        // or "0" reference, and takes an absent one as empty.
        [Theory]
        [InlineData("检查enemyai的tech引用", "tech.txt", 3, "enemyai.txt", 0, 21, 1, 30, "enemyai编号K:引用编号为6的tech不存在")]
        [InlineData("检查enemy的itemset引用", "itemset.txt", 11, "enemy.txt", 2, 13, 1, 22, "enemy编号K:引用编号为6的itemset不存在")]
        [InlineData("检查enemy的enemybase引用", "enemybase.txt", 1, "enemy.txt", 2, 3, 1, 3, "enemy编号K:引用编号为6的enemybase不存在")]
        [InlineData("检查enemy的enemyai引用", "enemyai.txt", 0, "enemy.txt", 2, 8, 1, 8,
            "enemy行号3:引用编号为6的enemyai不存在", "enemy行号4:引用编号为0的enemyai不存在", "enemy行号5:引用编号为的enemyai不存在",
            "enemy行号6:引用编号为的enemyai不存在")]
        [InlineData("检查group的enemy引用", "enemy.txt", 2, "group.txt", 2, 5, 1, 14, "group编号K:引用编号为6的enemy不存在")]
        [InlineData("检查encount的group引用", "group.txt", 2, "encount.txt", 0, 14, 1, 22, "encount编号K:引用编号为6的group不存在")]
        [InlineData("检查dungeonconf的encount引用", "encount.txt", 0, "dungeonconf.txt", 0, 49, 1, 49, "K:引用编号为6的encount不存在")]
        [InlineData("检查dungeonconf的npc引用", "npc.txt", 3, "dungeonconf.txt", 0, 101, 2, 115, "K:引用编号为6的NPC不存在")]
        public void ReferenceCheckListsReferencesMissingFromTheTargetTable(string relation, string target, int idColumn,
            string source, int keyColumn, int firstSlot, int step, int lastSlot, params string[] expected)
        {
            int[] slots = Enumerable.Range(0, (lastSlot - firstSlot) / step + 1).Select(i => firstSlot + i * step).ToArray();
            // A row of "x" fields with the key K, every slot set to slotValue, and value at column at.
            Func<string, int, string, string> row = (slotValue, at, value) =>
            {
                string[] fields = Enumerable.Repeat("x", lastSlot + 1).ToArray();
                fields[keyColumn] = "K";
                foreach (int slot in slots) fields[slot] = slotValue;
                if (at >= 0) fields[at] = value;
                return string.Join("\t", fields) + "\n";
            };
            string sourceTable = "#编号\n" + row("0", firstSlot, "5") + row("", lastSlot, "6") + row("0", -1, null) + row("", -1, null)
                + string.Join("\t", Enumerable.Repeat("x", firstSlot)) + "\n";
            string targetTable = "#编号\n" + string.Join("\t", Enumerable.Repeat("x", idColumn).Concat(new[] { "5" })) + "\nx\n";
            Assert.Equal(expected, Check("comboBox3", "button11", relation, target, targetTable, source, sourceTable));
        }
    }
}
