/*
 * Reads Shift_JIS text files of slip layouts into a list of groups, each holding named blocks
 * whose body is a list of raw text lines. The base file CRM.ALF beside the program is read first,
 * and the file CRM.ALC in the LordeVex folder is then merged over it, replacing the lines of
 * blocks that share a group and block name. A block starts at a "Title,group,block,description"
 * line and runs until the first blank line. Save rewrites CRM.ALC from its own contents plus one
 * changed block, and GetDefaultBlockData rereads only the base file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace LordeVex
{
    /// <summary>
    /// One layout block; DataList holds its body lines, already trimmed and never blank when read
    /// from a file.
    /// </summary>
    public class LayoutBlock
    {
        public string GroupName = "";
        public string BlockName = "";
        public string Description = "";
        public List<string> DataList = new List<string>();
        //データをコピーする
        public void Copy(LayoutBlock Base)
        {
            this.GroupName = Base.GroupName;
            this.BlockName = Base.BlockName;
            this.Description = Base.Description;
            // Clears and then copies the line list, so later changes to Base's list do not show up
            // here.
            this.DataList.Clear();

            foreach (string A in Base.DataList)
            {
                this.DataList.Add(A);
            }
        }
    }

    /// <summary>
    /// A named group of blocks, kept in the order in which the files define them.
    /// </summary>
    public class LayoutGroup
    {
        public string GroupName = "";
        public List<LayoutBlock> BlockList = new List<LayoutBlock>();
    }
    /// <summary>
    /// テキストファイル（ALF）から伝票のレイアウトデータを読み込む
    /// </summary>
    public class LayoutInfo
    {
        /// <summary>
        /// Holds the merged result of Load; Save and GetDefaultBlockData never change it.
        /// </summary>
        public List<LayoutGroup> GroupList = new List<LayoutGroup>();
        //テキストファイル名
        private string LayoutInfoFileName_Base;
        private string LayoutInfoFileName_Canged;

        public LayoutInfo()
        {
            // The base file sits in the program folder, while the change file sits in the folder
            // returned by GetLordeVexPath, so saved edits stay apart from the shipped layouts.
            LordeVexData cDataIO = new LordeVexData();
            //既定のファイル（プログラムのフォルダにあるALFファイル）
            LayoutInfoFileName_Base = AppDomain.CurrentDomain.BaseDirectory + "CRM.ALF";
            //変更を保存したファイル
            LayoutInfoFileName_Canged = cDataIO.GetLordeVexPath() + "\\CRM.ALC";
        }

        //ALFファイルを読み込む
        public Boolean Load()
        {
            //ALFファイルを読み込む
            Load(LayoutInfoFileName_Base, false, GroupList);
            //変更ファイルがある場合、追加読み込みする
            if (System.IO.File.Exists(LayoutInfoFileName_Canged) == true)
            {
                // Add mode keeps the base groups and only replaces the lines of blocks that exist
                // in both files; a missing base file is not checked, so opening it throws.
                Load(LayoutInfoFileName_Canged, true, GroupList);
            }
            return true;
        }

        /// <summary>
        /// Parses one file into tempList; when bAdd is false, the list is emptied first and a
        /// repeated block in the same file is skipped, so its first definition wins.
        /// </summary>
        private Boolean Load(string FileName, bool bAdd, List<LayoutGroup> tempList)
        {
            //テンポラリリストがない時は
            if (tempList == null)
            {
                // A null list falls back to the shared GroupList.
                tempList = this.GroupList;
            }
            //追加モードでない時は？
            if (bAdd == false)
            {
                //リストをクリアする
                tempList.Clear();
            }

            //テキストファイルを開く
            System.IO.StreamReader reader = new System.IO.StreamReader(FileName, System.Text.Encoding.GetEncoding("Shift_JIS"));
            string sline;
            // Blank lines and lines starting with ';' or '#' are skipped between blocks; inside a
            // block, the first blank line ends it.
            while ((sline = reader.ReadLine()) != null)
            {
                sline = sline.Trim();

                //入力値がある時は
                if (sline.Length != 0)
                {
                    //･･･はコメント
                    if (sline[0] != ';' && sline[0] != '#')
                    {
                        // Fields are split on every comma and trimmed by GetParam, so a
                        // description that contains a comma keeps only its part before that comma.
                        string[] strList = sline.Split(',');

                        // Only lines with at least three comma-separated fields are acted on.
                        if (strList.Length > 2)
                        {
                            string FuncName = GetParam(strList, 0);
                            string strGroupName = GetParam(strList, 1);

                            // A FormGroup line only makes sure the group exists, so groups with no
                            // blocks can still be listed.
                            if (FuncName == "FormGroup")
                            {
                                //グループが無い時は追加する
                                if (FindGroup(tempList, strGroupName) == null)
                                {
                                    LayoutGroup cData = new LayoutGroup();

                                    cData.GroupName = strGroupName;
                                    tempList.Add(cData);
                                }
                            }
                            // A Title line also creates its group when none exists yet, so a
                            // FormGroup line is not required before it.
                            if (FuncName == "Title")
                            {
                                //指定したグループを探す
                                LayoutGroup Group = FindGroup(tempList, strGroupName);
                                //無い時は追加
                                if (Group == null)
                                {
                                    Group = new LayoutGroup();
                                    Group.GroupName = strGroupName;
                                    tempList.Add(Group);
                                }

                                //伝票レイアウトの名前
                                string strBlockName = GetParam(strList, 2);
                                // With exactly three fields, GetParam returns null here and the
                                // block's description is null.
                                string strDescription = GetParam(strList, 3);

                                // Block names only need to be unique within their group; the same
                                // name in another group is a separate block.
                                LayoutBlock Block = FindBlock(Group, strBlockName);
                                //無い時は
                                if (Block == null)
                                {
                                    //項目属性を追加する
                                    Block = new LayoutBlock();
                                    Block.GroupName = strGroupName;
                                    Block.BlockName = strBlockName;
                                    Block.Description = strDescription;
                                    Group.BlockList.Add(Block);																		 

                                    //データ区切り文字まで、ブロック行データを読み込む
                                    LoadBlockData(reader, Block);
                                }
                                else
                                {
                                    // In base mode, a duplicate block's body is read and thrown
                                    // away, so parsing resumes after its blank line.
                                    if (bAdd == false)
                                    {
                                        //追加モードでない時は、データを加えないで、スキップする
                                        while ((sline = reader.ReadLine()) != null)
                                        {
                                            sline = sline.Trim();
                                            if (sline.Length == 0)                                            
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //データをクリアしてから、下のブロックデータを読み込む
                                        Block.DataList.Clear();

                                        //データ区切り文字まで、ブロック行データを読み込む
                                        LoadBlockData(reader, Block);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Add mode clears the old lines but keeps the old description; for instance, a base
            // block with description "A" and three lines, overridden with description "B" and two
            // lines, ends with "A" and the two new lines.
            reader.Close();
            return true;
        }
        //データ区切り文字まで、ブロック行データを読み込む
        private Boolean LoadBlockData(System.IO.StreamReader reader,LayoutBlock Block)
        {
            string sline;

            while ((sline = reader.ReadLine()) != null)
            {
                sline = sline.Trim();
                if (sline.Length == 0)
                {
                    break;
                }
                Block.DataList.Add(sline);
            }
            // True means the block ended up with no lines; the callers here ignore the result.
            return Block.DataList.Count == 0;
        }
        //変更をALCファイルに保存する
        public Boolean Save(string GroupName,LayoutBlock SaveBlock)
        {
            // Only the change file is loaded into a private list, so base-only blocks are never
            // copied into CRM.ALC.
            bool bRet = false;
            //保存する前に、ALCファイルを読み込む
            List<LayoutGroup> tempList = new List<LayoutGroup>();
            if (System.IO.File.Exists(LayoutInfoFileName_Canged) == true)
            {
                Load(LayoutInfoFileName_Canged, true, tempList);
            }
            //グループを探す
            LayoutGroup Group = FindGroup(tempList, GroupName);
            //無い時は
            if (Group == null)
            {
                //項目属性を追加する
                Group = new LayoutGroup();
                Group.GroupName = GroupName;
                tempList.Add(Group);
            }

            // The block is matched by SaveBlock's name inside the group given by the GroupName
            // argument.
            LayoutBlock Block = FindBlock(Group, SaveBlock.BlockName);
            if (Block == null)
            {
                Block = new LayoutBlock();
                Group.BlockList.Add(Block);
            }
            // Copy also takes SaveBlock's own GroupName, but where the block is written depends
            // only on the group it was added to.
            Block.Copy(SaveBlock);
            System.IO.StreamWriter writer=null;
            try
            {
                //テキストファイルを開く
                writer = new System.IO.StreamWriter(LayoutInfoFileName_Canged, false, System.Text.Encoding.GetEncoding("Shift_JIS"));

                string strLine;
                // Every group in the change file is written, including groups whose blocks all
                // turn out empty.
                foreach (LayoutGroup Gp in tempList)
                {
                    // The embedded "\n\n" plus WriteLine's own line break leave two blank lines
                    // after the group header.
                    strLine = "FormGroup," + Gp.GroupName + "\n\n";
                    writer.WriteLine(strLine);

                    foreach (LayoutBlock Bl in Gp.BlockList)
                    {
                        SaveBlockData(writer, Gp.GroupName, Bl);
                    }
                }
                // GroupList is not updated, so the saved change is seen only after the next Load.
                writer.Close();
                bRet = true;
            }
            catch
            {
                // Any failure while writing ends up here, and the method returns false after
                // closing the partly written file.
                if (writer != null)
                {
                    writer.Close();
                }
                bRet = false;
            }
            return bRet;
        }

        private bool SaveBlockData(System.IO.StreamWriter writer, string GroupName, LayoutBlock Block)
        {
            // Blocks without lines are left out, so saving an empty block drops it from the change
            // file.
            if (Block.DataList.Count < 1)
            {
                //データが無いので、保存しない
                return false;
            }
            string strLine;
            // The line matches the Title format read by Load; a body line that is an empty string
            // would end the block early on the next read.
            strLine = "Title," + GroupName + "," + Block.BlockName + "," + Block.Description;

            writer.WriteLine(strLine);
            foreach (string A in Block.DataList)
            {
                writer.WriteLine(A);
            }
            // The blank line is what LoadBlockData stops on when the file is read back.
            writer.WriteLine("");//データ区切りのための空白を入れる
            return true;
        }

        private string GetParam(string[] ParamList, int Idx)
        {
            // Returns null for an index past the end rather than throwing.
            if(Idx < ParamList.Length)
            {
                return ParamList[Idx].Trim();
            }
            return null;
        }

        //指定したグループを探す
        LayoutGroup FindGroup(List<LayoutGroup> tempList,string GroupName)
        {
            foreach (LayoutGroup Group in tempList)
            {
                // Exact, case-sensitive match; the first group with the name wins.
                if (Group.GroupName == GroupName)
                {
                    return Group;
                }
            }
            return null;
        }
        //指定した伝票レイアウトを探す
        public LayoutBlock FindBlock(string GroupName, string BlockName)
        {
            LayoutBlock retBlock = null;
            //指定したグループを探す
            LayoutGroup Group = FindGroup(this.GroupList, GroupName);
            // Searches only the merged GroupList and returns null when either the group or the
            // block is missing.
            if (Group != null)
            {
                retBlock = FindBlock(Group, BlockName);
            }
            return retBlock;
        }
        //指定したグループの中の、指定した伝票レイアウトを探す
        private LayoutBlock FindBlock(LayoutGroup Group, string BlockName)
        {
            foreach (LayoutBlock Block in Group.BlockList)
            {
                if (Block.BlockName == BlockName)
                {
                    return Block;
                }
            }
            return null;
        }
        //伝票グループの一覧を取得する
        public int GetAllGroup(List<string> NameList)
        {
            NameList.Clear();
            foreach (LayoutGroup Group in this.GroupList)
            {
                NameList.Add(Group.GroupName);
            }
            return NameList.Count;
        }

        //指定した伝票グループの、伝票レイヤウト一覧を取得する
        public int GetAllBlock(string GroupName, List<string> NameList, bool bDescription)
        {
            NameList.Clear();

            // An unknown group leaves NameList empty and returns 0.
            LayoutGroup Group = FindGroup(this.GroupList, GroupName);
            if (Group != null)
            {
                foreach (LayoutBlock Block in Group.BlockList)
                {
                    // bDescription picks descriptions instead of block names; both lists follow
                    // the same block order, so an index in one matches the other.
                    if (bDescription)
                    {
                        NameList.Add(Block.Description);
                    }
                    else
                    {
                        NameList.Add(Block.BlockName);
                    }
                }
            }
            return NameList.Count;
        }
        //指定したグループ、テンプレートのデフォルトのデータを取得する
        public LayoutBlock GetDefaultBlockData(string GroupName, string BlockName)
        {
            // A fresh list is parsed on every call, so the returned block is independent of
            // GroupList and free of any CRM.ALC changes.
            List<LayoutGroup> tempList = new List<LayoutGroup>();

            //ベースファイルを読み込む
            Load(LayoutInfoFileName_Base, false, tempList);

            //指定したグループを探す
            LayoutGroup Group = FindGroup(tempList, GroupName);
            if (Group != null)
            {
                //同名の伝票レイヤウト名を探す
                LayoutBlock Data = FindBlock(Group, BlockName);
                if (Data != null)
                {
                    return Data;
                }
            }
            return null;
        }
    }
}
