/*
 * Holds movement animation lists, each naming one animation pack per direction.
 * AnimationRunListMasterData reads front, back, right and left pack IDs from a CSV row and, while
 * it is being built, resolves them through AnimationPackMaster into Packs, an array indexed by
 * RunType; animation packs must therefore be loaded before these rows. The master class itself
 * adds only the file name and the dictionary factory.
 */
using System;
using System.Collections.Generic;

namespace Fenlaria.Common.Master
{
    /// <summary>
    /// アニメーション移動リストマスタ
    /// </summary>
    public sealed class AnimationRunListMaster : FenlariaMaster<AnimationRunListMasterData>
    {
        /// <summary>
        /// CSVファイル名
        /// </summary>
        public override string Filename { get { return "animation_run_lists.csv"; } }
        /// <summary>
        /// インスタンス
        /// </summary>
        public static AnimationRunListMaster Instance { get { return instance; } }
        /// <summary>
        /// インスタンスの作成
        /// </summary>
        private static readonly AnimationRunListMaster instance = new AnimationRunListMaster();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AnimationRunListMaster() { }

        /// <summary>
        /// 与えられたKeyとValueの型からディクショナリの作成
        /// </summary>
        /// <returns>TKey, TValue のディクショナリ</returns>
        protected override Dictionary<int, AnimationRunListMasterData> createMasterData()
        {
            return new Dictionary<int, AnimationRunListMasterData>();
        }
    }

    #region データクラス []
    /// <summary>
    /// アニメーション移動リストマスタデータ
    /// </summary>
    public class AnimationRunListMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// 進行方向
        /// </summary>
        public enum RunType
        {
            /// <summary>
            /// 前方向
            /// </summary>
            Front,
            /// <summary>
            /// 後ろ方向
            /// </summary>
            Back,
            /// <summary>
            /// 右方向
            /// </summary>
            Right,
            /// <summary>
            /// 左方向
            /// </summary>
            Left,
            /// <summary>
            /// 最大値
            /// </summary>
            Max,
        }

        /// <summary>
        /// 各列情報
        /// </summary>
        private enum Column : byte
        {
            /// <summary>
            /// Front, Back, Right and Left follow the same order as RunType, but the constructor
            /// pairs each column with its RunType slot by name, not by position.
            /// </summary>
            ID,
            FrontId,
            BackId,
            RightId,
            LeftId,
        }

        private readonly int id;
        private readonly int frontAnimationPackId;
        private readonly int backAnimationPackId;
        private readonly int rightAnimationPackId;
        private readonly int leftAnimationPackId;

        /// <summary>
        /// パックマスターデータ配列
        /// </summary>
        private readonly AnimationPackMasterData[] packs;

        /// <summary>
        /// ID
        /// </summary>
        public int ID { get { return id; } }
        /// <summary>
        /// 前方向
        /// </summary>
        public int FrontAnimationPackId { get { return frontAnimationPackId; } }
        /// <summary>
        /// 後ろ方向
        /// </summary>
        public int BackAnimationPackId { get { return backAnimationPackId; } }
        /// <summary>
        /// 右方向
        /// </summary>
        public int RightAnimationPackId { get { return rightAnimationPackId; } }
        /// <summary>
        /// 左方向
        /// </summary>
        public int LeftAnimationPackId { get { return leftAnimationPackId; } }

        /// <summary>
        /// パックマスターデータ配列
        /// </summary>
        public AnimationPackMasterData[] Packs { get { return packs; } }
        
        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="masterData">各要素文字列の配列</param>
        public AnimationRunListMasterData(string[] masterData)
        {
            try
            {
                id = Utility.TryParseInt(masterData[(int)Column.ID], 0);
                frontAnimationPackId = Utility.TryParseInt(masterData[(int)Column.FrontId], 0);
                backAnimationPackId = Utility.TryParseInt(masterData[(int)Column.BackId], 0);
                rightAnimationPackId = Utility.TryParseInt(masterData[(int)Column.RightId], 0);
                // A missing cell anywhere in columns 0 to 4 throws before the pack array is
                // created.
                leftAnimationPackId = Utility.TryParseInt(masterData[(int)Column.LeftId], 0);

                // アニメーションパック配列初期化
                packs = new AnimationPackMasterData[(int)RunType.Max];

                // The array above has RunType.Max, that is 4, slots: Front 0, Back 1, Right 2,
                // Left 3. One out variable is reused for all four lookups, and each result is
                // copied into its slot straight away.
                AnimationPackMasterData data;
                // The bool result of each lookup is not used; each slot takes whatever value the
                // lookup leaves in data.
                AnimationPackMaster.Instance.TryGetMasterData(frontAnimationPackId, out data);
                packs[(int)RunType.Front] = data;

                AnimationPackMaster.Instance.TryGetMasterData(backAnimationPackId, out data);
                packs[(int)RunType.Back] = data;

                AnimationPackMaster.Instance.TryGetMasterData(rightAnimationPackId, out data);
                packs[(int)RunType.Right] = data;

                AnimationPackMaster.Instance.TryGetMasterData(leftAnimationPackId, out data);
                packs[(int)RunType.Left] = data;
            }
            catch (IndexOutOfRangeException e)
            {
                // Rows with fewer than five cells land here; the message quotes the first cell and
                // keeps the original exception inside.
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" AnimationRunListMasterData:Num Of Column Error " + masterData[0], e);
                }
                else
                {
                    throw new IndexOutOfRangeException(" AnimationRunListMasterData:Num Of Column Error Empty", e);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" AnimationRunListMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" AnimationRunListMasterData : Empty", fe);
                }
            }
        }
    }
    #endregion [ データクラス ]
}
