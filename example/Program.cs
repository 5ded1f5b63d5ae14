using System;
using System.IO;
using Fenlaria.Common;
using Fenlaria.Common.Fusion;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Packet;
using Fenlaria.Common.XwMaster;

namespace Fenlaria.Common.Example
{
    /// <summary>
    /// Loads the tables that AvatarParameter needs from a folder of plain master CSVs, prints one
    /// character's stats, and turns one message into its parameter map and back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <folder of plain master CSVs>");
                return 2;
            }
            Utility.IsDecrypt = false;
            CharaRankMaster.Instance.ReadMasterData(Path.Combine(args[0], CharaRankMaster.Instance.Filename));
            BattleLevelMaster.Instance.ReadMasterData(Path.Combine(args[0], BattleLevelMaster.Instance.Filename));

            // character 101, rank 2, powerup level 11, synchro 15 on each stat, no slot bonus
            var avatar = new AvatarParameter(101, 2, 11, 15, 15, 15, 15, 0, 0, 0, 0);
            avatar.SetBattleLevel(2);
            Console.WriteLine("character 101 rank 2 powerup 11 synchro 15 battle level {0}: HitPoint {1}, Attack {2}, Extra {3}, Defense {4}",
                avatar.BattleLevel, avatar.HitPoint(), avatar.Attack(), avatar.Extra(), avatar.Defense());

            var request = new AuthReq { PlatformType = PlatformType.Other, Language = Language.English, AuthType = 1, Token = "token-1" };
            var map = request.GetPacket();
            Console.WriteLine("AuthReq code {0} map:", request.Code);
            Console.Write(Utility.ShowDictionaryValue(map));
            var back = new AuthReq(map);
            Console.WriteLine("read back: valid {0}, language {1}, token {2}", back.IsValid, back.Language, back.Token);
            return 0;
        }
    }
}
