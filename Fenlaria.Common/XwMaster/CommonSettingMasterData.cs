/*
 * Parses one common setting CSV row into its id, name and value text. The value is left unparsed,
 * so each caller converts it. Index and format errors are rethrown with the row's first column in
 * the message.
 */
using System;
using Fenlaria.Common.XwMaster;
using Fenlaria.Common.Master;

namespace Fenlaria.Common.XwMaster
{
    /// <summary>
    /// 共通設定値のマスタData。
    /// </summary>
    public class CommonSettingMasterData : IFenlariaMasterData
    {
        /// <summary>
        /// Members give the CSV column indexes: Name is column 2 and Value is column 4. Columns 1
        /// and 3 are never read, but a row still needs at least five columns.
        /// </summary>
        protected enum Column
        {
            Id,
            _not_used_ServerSettingCategoryId,
            Name,
            _not_used_Description,
            Value
        };

        public int ID { get { return id; } }
        public string Name { get { return name; } }
        public string Value { get { return value; } }

        private readonly int id;
        private readonly string name;
        private readonly string value;
        public CommonSettingMasterData(string[] masterData)
        {
            try
            {
                this.id = Utility.TryParseInt(masterData[(byte)Column.Id], 0);
                this.name = masterData[(byte)Column.Name];
                // Value is read last, so a four-column row fails here and is reported as a column
                // count error with its id text.
                this.value = masterData[(byte)Column.Value];
            }
            catch (IndexOutOfRangeException oe)
            {
                if (masterData.Length != 0)
                {
                    throw new IndexOutOfRangeException(" CommonSettingMasterData:Num Of Column Error " + masterData[0], oe);
                }
                else
                {
                    throw new IndexOutOfRangeException(" CommonSettingMasterData:Num Of Column Error Empty", oe);
                }
            }
            catch (FormatException fe)
            {
                if (masterData.Length != 0)
                {
                    throw new FormatException(" CommonSettingMasterData : " + masterData[0], fe);
                }
                else
                {
                    throw new FormatException(" CommonSettingMasterData : Empty", fe);
                }
            }
        }
    }
}
