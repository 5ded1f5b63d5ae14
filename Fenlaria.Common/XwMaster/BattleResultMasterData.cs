/*
 * Holds one battle result type row, turning five 0/1 flag columns into the list of BattleResult
 * values the row covers. The CSV constructor parses a row and rethrows index and format errors
 * with the row's first column for context. The parameterless constructor builds the ID 0 entry
 * covering all five results, which BattleResultMaster adds after loading. Only ID, Name and
 * ResultList are exposed; the individual flags stay private.
 */
using System;
using System.Collections.Generic;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 戦闘結果種別のマスタData。
    /// </summary>
    public class BattleResultMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Member order is the CSV column index, cast through byte: Id is 0, Name 1,
        /// CompleteWinFlag 2, up to CompleteDefeatFlag at 6. A row therefore needs seven columns.
        /// </summary>
        enum Column : byte
        {
            Id,
            Name,
            CompleteWinFlag,
            WinFlag,
            DrawFlag,
            LoseFlag,
            CompleteDefeatFlag,
        };

        private readonly List<BattleResult> resultList = new List<BattleResult>();

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public List<BattleResult> ResultList { get { return resultList; } }

        private readonly int id;
        private readonly string name;
        private readonly bool completeWinFlag;
        private readonly bool winFlag;
        private readonly bool drawFlag;
        private readonly bool loseFlag;
        private readonly bool completeDefeatFlag;
        public BattleResultMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.name = masterData[(byte)Column.Name];
                // A flag counts only when it parses to exactly 1; 0, 2 or any other number leave
                // it off.
                this.completeWinFlag = Utility.TryParseInt(masterData[(byte)Column.CompleteWinFlag], 0) == 1;
                this.winFlag = Utility.TryParseInt(masterData[(byte)Column.WinFlag], 0) == 1;
                this.drawFlag = Utility.TryParseInt(masterData[(byte)Column.DrawFlag], 0) == 1;
                this.loseFlag = Utility.TryParseInt(masterData[(byte)Column.LoseFlag], 0) == 1;
                this.completeDefeatFlag = Utility.TryParseInt(masterData[(byte)Column.CompleteDefeatFlag], 0) == 1;

                // Results are appended in a fixed order from CompleteWin to CompleteDefeat. For
                // example, flags 0,1,1,0,0 give [Win, Draw], and all flags 0 give an empty list.
                if (completeWinFlag)
                {
                    resultList.Add(BattleResult.CompleteWin);
                }
                if (winFlag)
                {
                    resultList.Add(BattleResult.Win);
                }
                if (drawFlag)
                {
                    resultList.Add(BattleResult.Draw);
                }
                if (loseFlag)
                {
                    resultList.Add(BattleResult.Lose);
                }
                if (completeDefeatFlag)
                {
                    resultList.Add(BattleResult.CompleteDefeat);
                }
            }
            catch (IndexOutOfRangeException oe)
            {
                // The row's first column, its id text, is added to the message. An empty row has
                // no first column, so a fixed text is used instead.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" BattleResultMasterData : Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" BattleResultMasterData : Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" BattleResultMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" BattleResultMasterData : Empty", fe);
                }
            }
        }

        // 特殊な戦闘結果
        public BattleResultMasterData()
        {
            id = 0;
            name = string.Empty;
            resultList.Add(BattleResult.CompleteWin);
            resultList.Add(BattleResult.Win);
            resultList.Add(BattleResult.Draw);
            resultList.Add(BattleResult.Lose);
            resultList.Add(BattleResult.CompleteDefeat);
        }
    }
}
