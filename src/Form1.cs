/*
 * Runs three checks on tab-separated data files, which are opened by bare name from the working
 * directory and decoded as GB2312. Throughout, any line that contains '#' is treated as a comment.
 * The format check compares each line's field count with that of the first non-comment line. The
 * duplicate check parses one ID column per file as integers, sorts them and reports equal
 * neighbours. The reference check loads the ID column of a target file and reports each non-empty,
 * non-"0" reference in a source file that has no exact match. Each handler opens and closes its
 * own files, and listBox1 is the only state they share: it is cleared on every click and on every
 * combo selection change.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Creates the controls and attaches the click, selection and load handlers, so nothing
        /// else has to run before a check.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Has an empty body; every check starts from a button click.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
        }

          

        /// <summary>
        /// Lists every non-comment line of the file chosen in comboBox1 whose tab-separated field
        /// count differs from the first non-comment line. Example: if the first such line is
        /// "1\tA\tB" (3 fields), a later "2\tC" (2 fields) or "2\tC\tD\tE" (4 fields) is listed
        /// with its physical line number.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            // Clearing first lets the count test at the end see only this run's findings.
            listBox1.Items.Clear();
            // With nothing selected there is no file name to open, so the handler stops after
            // showing a prompt.
            if (comboBox1.SelectedItem == null)
            {
                listBox1.Items.Add("============请先选择文件============");
                return;
            }
            
            FileStream fs1 = null;
            StreamReader sr1 = null;
              // The combo text is used as a path relative to the working directory, and
              // FileMode.Open requires the file to exist already.
              fs1 = new FileStream(comboBox1.SelectedItem.ToString(), FileMode.Open);
             sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
              sr1.BaseStream.Seek(0, SeekOrigin.Begin);
              //先找到第一条有效记录，用来对比
              int contrast = 0;
              // lineNumber is the 1-based physical line number of str, '#' lines before it included.
              int lineNumber = 1;
              string str = sr1.ReadLine();
              while (str != null)
              {
                  // A '#' anywhere in the line makes it a comment, not only at the start, so a
                  // data row with '#' inside a field is neither chosen as the reference nor
                  // checked.
                  if (!str.Contains("#"))
                  {
                      // Split on tab keeps empty fields. So "a\t\tb" has 3 fields, a blank line
                      // has 1, and a trailing tab adds one more field.
                      contrast = str.Split('\t').Length;
                      break;
                  }
                  else
                  {
                      str = sr1.ReadLine();
                      lineNumber++;
                  }
              }

              // The reference line itself is compared again, always matches, and keeps the
              // numbering in step with the file.
              //逐行开始读取和对比
               while (str != null)
                {
                    // A '#' line is skipped even when its field count differs, but it still
                    // advances lineNumber below, so reported numbers match the file.
                    if (str.Split('\t').Length != contrast&&!str.Contains("#"))listBox1.Items.Add("第"+lineNumber+"行与对比行不同，请检查格式是否正确！");
                    str = sr1.ReadLine();
                    lineNumber++;
                }
               // An empty file, or one holding only '#' lines, leaves str null with contrast 0 and
               // never enters the loop, so it also ends up here with this message.
               if(listBox1.Items.Count==0)listBox1.Items.Add("============没有检测到不正常行============");
               fs1.Close();
               sr1.Close();
        }

        /// <summary>
        /// Dropping old results when a new file is picked keeps earlier findings from appearing
        /// beside the new choice.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }

        /// <summary>
        /// Same reason as for comboBox1: results from the previous file are removed as soon as the
        /// duplicate-check selection changes.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }

        /// <summary>
        /// Reads the ID column of the file chosen in comboBox2 from every non-comment line, parses
        /// it as Int32, sorts the values and reports each adjacent equal pair. Example: IDs 5, 3,
        /// 5, 5 sort to 3, 5, 5, 5. The pairs at i=1 and i=2 both match, so "5重复" is listed twice,
        /// one fewer than the number of copies.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            if (comboBox2.SelectedItem == null)
            {
                listBox1.Items.Add("============请先选择文件============");
                return;
            }

            FileStream fs1 = null;
            StreamReader sr1 = null;
            fs1 = new FileStream(comboBox2.SelectedItem.ToString(), FileMode.Open);
            sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
            sr1.BaseStream.Seek(0, SeekOrigin.Begin);
            
            int index = -1;
            int lineNumber=1;
            // Maps each file to the zero-based column that holds its ID. Several agree with the
            // columns button11 reads as lookup targets: itemset 11, enemy 2, enemybase 1, group 2,
            // encount 0 and enemyai 0. A file added to comboBox2 needs a case here.
            switch (comboBox2.SelectedItem.ToString())
            {
                case  "itemset.txt":
                    {
                        index = 11;
                        break;
                    }
                case "dungeonconf.txt":
                    {
                        index = 3;
                        break;
                    }
                    

                case "encount.txt":
                    {
                        index = 0;
                        break;
                    }
                    

                case "enemy.txt":
                    {
                        index = 2;
                        break;
                    }
                    

                case "enemyai.txt":
                    {
                        index = 0;
                        break;
                    }

                case "enemybase.txt":
                    {
                        index = 1;
                        break;
                    }
                    

                case "enemytalk.txt":
                    {
                        index = 0;
                        break;
                    }

                case "group.txt":
                    {
                        index = 2;
                        break;
                    }
                    

                case "msg.txt":
                    {
                        index = 0;
                        break;
                    }
                    
                // Any file without a case keeps index -1, so the first data line throws
                // IndexOutOfRangeException, and the catch below quotes that whole line.
                default:
                    {
                        index = -1;
                       break;
                    }
            }

            // lineNumber is the 1-based line number of str, counting '#' lines, so the error
            // message points at the physical line being parsed.
            string str = sr1.ReadLine();
            // The values are stored as boxed Int32 so that Sort orders them numerically, with 9
            // before 10, rather than as text, where "10" would come before "9".
            ArrayList al = new ArrayList();
            try
            {
            //对每一行做编号引用检查
            while (str != null)
            {
                // Convert.ToInt32 throws on an empty or non-numeric field and on a value outside
                // Int32, and a row that is too short throws on the index. Any of these ends the
                // whole scan in the catch, so no duplicates are listed for that run. Leading and
                // trailing spaces are accepted, so " 12" and "12" count as the same ID.
                if(!str.Contains("#")) al.Add(Convert.ToInt32(str.Split('\t')[index]));
                str = sr1.ReadLine();
                lineNumber++;
            }

            //进行排序
            al.Sort();

            //比对已经排好序的arraylist
            for (int i = 0; i < al.Count - 1;i++)
            {
                // Sorting puts equal IDs next to each other, so one pass over neighbours finds
                // them all. With zero or one ID, Count - 1 is at most 0 and the loop never runs.
                if (Convert.ToInt32(al[i]) == Convert.ToInt32(al[i + 1]))
                    listBox1.Items.Add(al[i] + "重复");
            }
            // This sits inside the try, so after a parse failure the list stays empty and only the
            // message box reports the problem.
            if (listBox1.Items.Count == 0) listBox1.Items.Add("============没有检测到不正常行============");
            }
            catch (Exception ex)
            {
                // str is still the failing line here, so the offending field is quoted, or the whole
                // line where the row has no such field. If the failure happened at a point where str
                // is null, this line itself throws.
                System.Windows.Forms.MessageBox.Show("第" + lineNumber + "行有错误，请在文本中搜索检查下 “" + (index >= 0 && index < str.Split('\t').Length ? str.Split('\t')[index] : str) + "”这个字符串！另外，错误信息：" + ex.Message);
            }
            finally
            {
                // Runs whether the scan finished or the catch fired, so the file is released in
                // both cases.
                fs1.Close();
                sr1.Close();
            }
        }

        /// <summary>
        /// Runs the reference check chosen in comboBox3. Each branch first reads the ID column of
        /// the referenced file into al as raw strings. It then walks the referencing file, and for
        /// every non-comment row looks up each value in that row's reference columns, listing any
        /// value that has no match. Each of the eight combo entries has a branch chosen by its
        /// exact text, so renaming an entry in the designer needs the same change in its condition
        /// here.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            if (comboBox3.SelectedItem == null)
            {
                listBox1.Items.Add("============请先选择文件============");
                return;
            }

            // Targets come from column 0 of enemyai.txt. The source is column 8 of enemy.txt, and
            // misses are labelled with the physical line number instead of an enemy ID.
            if (comboBox3.SelectedItem.ToString() == "检查enemy的enemyai引用")
            {
                FileStream fs1 = null;
                StreamReader sr1 = null;
                // Each branch opens its two files by bare name in the working directory and keeps
                // both open until both passes finish.
                fs1 = new FileStream("enemyai.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("enemy.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    // Split always returns at least one element, so column 0 needs no length
                    // guard, unlike the other branches.
                    if (!str1.Contains("#")) al.Add(str1.Split('\t')[0]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                int lineNumber = 1;
                string enemyAIStr = "";
                bool bFind = false;
                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        bFind = false;
                        // Unlike the other checks, an empty or "0" enemyai reference in column 8
                        // is not skipped, so it is reported unless enemyai has an ID of exactly
                        // that text. A row that ends before column 8 counts as empty.
                        enemyAIStr = str2.Split('\t').Length > 8 ? str2.Split('\t')[8] : "";
                        for (int i = 0; i < al.Count; i++)
                        {
                            // Matching is exact string equality, so "012" does not match "12" and
                            // a stray space causes a miss, unlike the integer parse in the
                            // duplicate check. The lookup is linear, so the cost grows with source
                            // rows times target IDs.
                            if (enemyAIStr == al[i].ToString())
                            {
                                bFind = true;
                                break;
                            }
                        }
                        // lineNumber is the physical line number in enemy.txt, counting '#' lines.
                        if(!bFind) listBox1.Items.Add("enemy行号" + lineNumber + ":引用编号为"+enemyAIStr+"的enemyai不存在");
                    }
                    str2 = sr2.ReadLine();
                    lineNumber++;
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            else if (comboBox3.SelectedItem.ToString() == "检查group的enemy引用")
            {
                // Targets come from column 2 of enemy.txt. Rows with fewer than three fields add
                // nothing rather than throwing. Misses are labelled with the group ID in column 2,
                // which exists because any row that reaches the slot loop has at least six fields.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("enemy.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("group.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#") && str1.Split('\t').Length > 2) al.Add(str1.Split('\t')[2]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string enemyStr = "";
                bool bFind = false;
                
                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        // Columns 5 to 14 of group hold up to ten enemy IDs, matched against
                        // column 2 of enemy. Slots past the end of a shorter row are unused.
                        for (int j = 5; j < 15 && j < str2.Split('\t').Length; j++)
                        {
                            // Resetting bFind for every slot stops a hit in an earlier column from
                            // hiding a miss in a later one.
                            bFind = false;
                            enemyStr = str2.Split('\t')[j];
                            // Example: if a group row has "101", "0" and "999" in columns 5 to 7
                            // and the enemy IDs are {101, 102}, only 999 is listed. "0" is skipped
                            // and 101 is found.
                            if (enemyStr != "" && enemyStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (enemyStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind) listBox1.Items.Add("group编号" + str2.Split('\t')[2] + ":引用编号为" + enemyStr + "的enemy不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            else if(comboBox3.SelectedItem.ToString() == "检查encount的group引用")
            {
                // Targets come from column 2 of group.txt, the column the duplicate check also
                // treats as the group ID. The source is columns 14 to 22 of encount.txt, nine
                // slots because 23 is an exclusive bound, and misses are labelled by column 0 of
                // the encount row.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("group.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("encount.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#") && str1.Split('\t').Length > 2) al.Add(str1.Split('\t')[2]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string groupStr = "";
                bool bFind = false;

                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        for (int j = 14; j < 23 && j < str2.Split('\t').Length; j++)
                        {
                            bFind = false;
                            groupStr = str2.Split('\t')[j];
                            if (groupStr != "" && groupStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (groupStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind) listBox1.Items.Add("encount编号" + str2.Split('\t')[0] + ":引用编号为" + groupStr + "的group不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            else if(comboBox3.SelectedItem.ToString() == "检查dungeonconf的encount引用")
            {
                // Targets come from column 0 of encount.txt. Only column 49 of dungeonconf.txt is
                // read: the loop runs once with j = 49, and not at all for rows with 49 or fewer
                // fields. Misses are labelled by column 0 with no file-name prefix.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("encount.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("dungeonconf.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#")) al.Add(str1.Split('\t')[0]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string encountStr = "";
                bool bFind = false;

                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        for (int j = 49; j < 50 && j < str2.Split('\t').Length; j++)
                        {
                            bFind = false;
                            encountStr = str2.Split('\t')[j];
                            if (encountStr != "" && encountStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (encountStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind) listBox1.Items.Add(str2.Split('\t')[0] + ":引用编号为" + encountStr + "的encount不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            else if (comboBox3.SelectedItem.ToString() == "检查dungeonconf的npc引用")
            {
                // Targets come from column 3 of npc.txt. The loop steps by 2, so only columns 101,
                // 103 and so on up to 115 of dungeonconf.txt are read, eight in all, and the even
                // columns between them are not checked.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("npc.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("dungeonconf.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#") && str1.Split('\t').Length > 3) al.Add(str1.Split('\t')[3]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string npcStr = "";
                bool bFind = false;

                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        for (int j = 101; j < 117 && j < str2.Split('\t').Length;j+=2)
                        {
                            bFind = false;
                            npcStr = str2.Split('\t')[j];
                            if (npcStr != "" && npcStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (npcStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind) listBox1.Items.Add(str2.Split('\t')[0] + ":引用编号为" + npcStr + "的NPC不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            else if (comboBox3.SelectedItem.ToString() == "检查enemy的enemybase引用")
            {
                // Targets come from column 1 of enemybase.txt. Only column 3 of enemy.txt is read,
                // in a single pass of the loop. Misses are labelled by the enemy ID in column 2,
                // which exists because the row reached column 3.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("enemybase.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("enemy.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#") && str1.Split('\t').Length > 1) al.Add(str1.Split('\t')[1]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string enemyBaseStr = "";
                bool bFind = false;

                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        for (int j = 3; j < 4 && j < str2.Split('\t').Length; j ++)
                        {
                            bFind = false;
                            enemyBaseStr = str2.Split('\t')[j];
                            if (enemyBaseStr != "" && enemyBaseStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (enemyBaseStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind) listBox1.Items.Add("enemy编号"+str2.Split('\t')[2] +":引用编号为"+ enemyBaseStr + "的enemybase不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            else if (comboBox3.SelectedItem.ToString() == "检查enemyai的tech引用")
            {
                // Targets come from column 3 of tech.txt. The source is columns 21 to 30 of
                // enemyai.txt, ten slots, and misses are labelled by the enemyai ID in column 0.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("tech.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("enemyai.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#") && str1.Split('\t').Length > 3) al.Add(str1.Split('\t')[3]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string techStr = "";
                bool bFind = false;

                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        for (int j = 21; j < 31 && j < str2.Split('\t').Length; j ++ )
                        {
                            bFind = false;
                            techStr = str2.Split('\t')[j];
                            if (techStr != "" && techStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (techStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind)
                                    listBox1.Items.Add("enemyai编号" + str2.Split('\t')[0] + ":引用编号为" + techStr + "的tech不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            //检查enemy的itemset数据引用
            else if (comboBox3.SelectedItem.ToString() == "检查enemy的itemset引用")
            {
                // Targets come from column 11 of itemset.txt, the same column the duplicate check
                // uses for itemset. The source is columns 13 to 22 of enemy.txt, ten slots, and
                // misses are labelled by the enemy ID in column 2.
                FileStream fs1 = null;
                StreamReader sr1 = null;
                fs1 = new FileStream("itemset.txt", FileMode.Open);
                sr1 = new StreamReader(fs1, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr1.BaseStream.Seek(0, SeekOrigin.Begin);

                FileStream fs2 = null;
                StreamReader sr2 = null;
                fs2 = new FileStream("enemy.txt", FileMode.Open);
                sr2 = new StreamReader(fs2, System.Text.Encoding.GetEncoding("GB2312"));//利用stream函数来打开这个文档
                sr2.BaseStream.Seek(0, SeekOrigin.Begin);

                string str1 = sr1.ReadLine();
                ArrayList al = new ArrayList();
                while (str1 != null)
                {
                    if (!str1.Contains("#") && str1.Split('\t').Length > 11) al.Add(str1.Split('\t')[11]);
                    str1 = sr1.ReadLine();
                }

                string str2 = sr2.ReadLine();
                string dropStr = "";
                bool bFind = false;

                while (str2 != null)
                {
                    if (!str2.Contains("#"))
                    {
                        for (int j = 13; j < 23 && j < str2.Split('\t').Length; j++)
                        {
                            bFind = false;
                            dropStr = str2.Split('\t')[j];
                            if (dropStr != "" && dropStr != "0")
                            {
                                for (int i = 0; i < al.Count; i++)
                                {
                                    if (dropStr == al[i].ToString())
                                    {
                                        bFind = true;
                                        break;
                                    }
                                }
                                if (!bFind) listBox1.Items.Add("enemy编号" + str2.Split('\t')[2] + ":引用编号为" + dropStr + "的itemset不存在");
                            }
                        }
                    }
                    str2 = sr2.ReadLine();
                }
                fs1.Close();
                sr1.Close();
                fs2.Close();
                sr2.Close();
            }
            // Shared by every branch, so a check that finds no missing reference ends with the
            // no-problems message.
            if (listBox1.Items.Count == 0) listBox1.Items.Add("============没有检测到不正常行============");
        }

        /// <summary>
        /// Clears results when a different reference check is chosen, so earlier findings are not
        /// read as belonging to the new check.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
        }                     
       }
    }
