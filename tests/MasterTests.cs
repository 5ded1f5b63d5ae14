using System;
using System.IO;
using Fenlaria.Common;
using Fenlaria.Common.Master;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Fenlaria.Common.Tests
{
    public class MasterTests
    {
        static string Fixture(string filename)
        {
            Utility.IsDecrypt = false;
            return Path.Combine(AppContext.BaseDirectory, "masters", filename);
        }

        [Fact]
        public void BaseReaderKeysEachRowByIdAndFindsItAgain()
        {
            var master = ObjectParameterMaster.Instance;
            Assert.True(master.ReadMasterData(Fixture(master.Filename)));

            ObjectParameterMasterData data;
            Assert.True(master.TryGetMasterData(1, out data));
            Assert.Equal("Slime", data.Name);
            Assert.Equal(120, data.Attack);
            Assert.Equal(333, data.DamagePerDecreasePoint);
            Assert.False(master.TryGetMasterData(99, out data));
        }
    }
}
