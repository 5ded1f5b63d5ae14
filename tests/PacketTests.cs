/*
 * Checks the packet layer by reflection and by hand-built cases. Every concrete PacketBase
 * subclass is filled with sample values in its tagged properties, turned into a byte-keyed map by
 * GetPacket, rebuilt through its map constructor and compared, and its Code is checked against the
 * Req/Res/Event naming and the code enums. Other tests cover helper parameter classes, the rules
 * for optional, nullable and required fields, nested packets, a collection of events, building
 * maps for many new packet types on parallel threads, and rounding of positions. Most tests
 * collect faults in a list and assert it is empty at the end, so one run reports every failing
 * type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Fenlaria.Common.GameParameter;
using Fenlaria.Common.Packet;
using Fenlaria.Common.PacketCode;
using Garnorex.Photon.Packet;
using Xunit;

namespace Fenlaria.Common.Tests
{
    public class PacketTests
    {
        /// <summary>
        /// Takes every non-abstract subclass of PacketBase in the assembly that holds AuthReq;
        /// IsSubclassOf leaves out PacketBase itself. Sorting by name keeps the fault lists in a
        /// stable order.
        /// </summary>
        static IEnumerable<Type> PacketTypes()
        {
            return typeof(AuthReq).Assembly.GetTypes()
                .Where(t => t.IsSubclassOf(typeof(PacketBase)) && !t.IsAbstract)
                .OrderBy(t => t.Name);
        }

        /// <summary>
        /// Only public properties marked with PacketParameterAttribute take part in a packet's map;
        /// other properties are neither filled nor compared.
        /// </summary>
        static IEnumerable<PropertyInfo> Tagged(Type type)
        {
            return type.GetProperties().Where(p => p.GetCustomAttribute<PacketParameterAttribute>() != null);
        }

        /// <summary>A non-default value of the property's type, different for each seed.</summary>
        static object Sample(Type type, int seed)
        {
            // A nullable type is unwrapped and given its inner type's sample, so this method never
            // returns null and optional nullable fields are always sent in the round-trip test.
            Type inner = Nullable.GetUnderlyingType(type);
            if (inner != null) return Sample(inner, seed);
            // Gives 1 or 2 by seed parity (seed 0 gives 1, seed 3 gives 2), so the value is never
            // the enum's zero default.
            if (type.IsEnum) return Enum.ToObject(type, 1 + seed % 2);
            // The cast wraps in the default unchecked context: seed 255 would give 0.
            if (type == typeof(byte)) return (byte)(seed + 1);
            // The short, int and long samples start just past the range of the next smaller type
            // (300 is above a byte, 70000 above a short, 5000000000 above an int), so a value
            // narrowed on the way through the map would not read back equal.
            if (type == typeof(short)) return (short)(seed + 300);
            if (type == typeof(int)) return seed + 70000;
            if (type == typeof(long)) return seed + 5000000000L;
            if (type == typeof(bool)) return true;
            if (type == typeof(float)) return seed + 0.5f;
            if (type == typeof(string)) return "s" + seed;
            // A fixed instant plus seed seconds, so each DateTime property gets a different value.
            if (type == typeof(DateTime)) return new DateTime(2020, 1, 1).AddSeconds(seed);
            // Same compares dictionaries with Equals, which for Dictionary is reference equality,
            // so a dictionary property passes only if the packet hands back the very instance it
            // was given.
            if (type == typeof(Dictionary<byte, object>)) return new Dictionary<byte, object> { { 1, seed } };
            if (type == typeof(Dictionary<int, object>)) return new Dictionary<int, object> { { 1, seed } };
            // An array gets two elements built from seed and seed + 1, so the elements differ and
            // a swapped or dropped element shows up in the element-wise comparison.
            if (type.IsArray)
            {
                Array array = Array.CreateInstance(type.GetElementType(), 2);
                array.SetValue(Sample(type.GetElementType(), seed), 0);
                array.SetValue(Sample(type.GetElementType(), seed + 1), 1);
                return array;
            }
            // A property type with no sample stops the whole test with this exception instead of
            // adding a fault.
            throw new NotSupportedException(type.FullName);
        }

        /// <summary>
        /// Sequences other than strings and dictionaries are compared element by element, so a new
        /// short[] { 1, 2 } equals another array { 1, 2 }; everything else goes to Equals, which
        /// compares strings by value.
        /// </summary>
        static bool Same(object expected, object actual)
        {
            var expectedList = expected as IEnumerable;
            if (expectedList != null && !(expected is string) && !(expected is IDictionary))
            {
                return actual is IEnumerable && expectedList.Cast<object>().SequenceEqual(((IEnumerable)actual).Cast<object>());
            }
            return Equals(expected, actual);
        }

        [Fact]
        public void EveryPacketRoundTripsItsTaggedFieldsThroughItsMap()
        {
            var faults = new List<string>();
            foreach (Type type in PacketTypes())
            {
                // Each packet type needs a public parameterless constructor; without one,
                // Activator throws and the test stops.
                var packet = (PacketBase)Activator.CreateInstance(type);
                var expected = new Dictionary<string, object>();
                int seed = 0;
                foreach (PropertyInfo property in Tagged(type))
                {
                    object value = Sample(property.PropertyType, seed++);
                    property.SetValue(packet, value);
                    expected[property.Name] = value;
                }

                Dictionary<byte, object> map = packet.GetPacket();
                // The map must hold one entry for each tagged property, optional ones included;
                // this holds only because Sample never yields null.
                if (!packet.IsValid || map.Count != expected.Count)
                {
                    // Only the first line of the error text is kept, so each failing type adds one
                    // short line.
                    faults.Add(type.Name + " GetPacket: " + packet.GetErrorMessage().Split('\n')[0]);
                    continue;
                }
                // Each packet type also needs a constructor that takes the map; it is expected to
                // read the values back and set IsValid.
                var back = (PacketBase)Activator.CreateInstance(type, map);
                if (!back.IsValid)
                {
                    faults.Add(type.Name + " SetValue: " + back.GetErrorMessage().Split('\n')[0]);
                    continue;
                }
                foreach (PropertyInfo property in Tagged(type))
                {
                    if (!Same(expected[property.Name], property.GetValue(back)))
                    {
                        faults.Add(type.Name + "." + property.Name + " read back " + property.GetValue(back));
                    }
                }
            }
            Assert.Empty(faults);
        }

        [Fact]
        public void RequestAndResponseShareTheirCodeAndEventsCarryTheirEventCode()
        {
            // Each name maps to the Code of a default instance; ToDictionary throws if two packet
            // classes in the assembly share a name.
            var packets = PacketTypes().ToDictionary(t => t.Name, t => ((PacketBase)Activator.CreateInstance(t)).Code);
            var faults = new List<string>();
            foreach (var pair in packets)
            {
                string name = pair.Key;
                byte response;
                // A request such as AuthReq must have the same code as AuthRes whenever that
                // response class exists; a request with no matching response is not checked.
                if (name.EndsWith("Req") && packets.TryGetValue(name.Substring(0, name.Length - 3) + "Res", out response) && response != pair.Value)
                {
                    faults.Add(name + " " + pair.Value + " but its response " + response);
                }
                // The suffix picks the enum: Req goes to RequestCode, Res to ResponseCode, Event
                // to EventCode, and any other name is skipped.
                Type codes = name.EndsWith("Req") ? typeof(RequestCode) : name.EndsWith("Res") ? typeof(ResponseCode) : name.EndsWith("Event") ? typeof(EventCode) : null;
                // Strips 3 characters for Req or Res and 5 for Event, so HitEvent becomes Hit and
                // is looked up as EventCode.Hit.
                string bare = codes == null ? null : name.Substring(0, name.Length - (codes == typeof(EventCode) ? 5 : 3));
                // A request or response whose bare name is not in its enum passes; a name that is
                // in it must have the same byte value.
                if (codes != null && Enum.IsDefined(codes, bare) && Convert.ToByte(Enum.Parse(codes, bare)) != pair.Value)
                {
                    faults.Add(name + " " + pair.Value + " but " + codes.Name + "." + bare + " " + Convert.ToByte(Enum.Parse(codes, bare)));
                }
                // Events, unlike requests and responses, must have a member in EventCode.
                if (codes == typeof(EventCode) && !Enum.IsDefined(codes, bare))
                {
                    faults.Add(name + " has no EventCode");
                }
            }
            Assert.Empty(faults);
        }

        [Fact]
        public void EveryHelperParameterClassRoundTripsThroughItsOwnMap()
        {
            var faults = new List<string>();
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // A helper class is any non-packet type with a GetPacket method of any visibility; its
            // map constructor must take the same type that GetPacket returns.
            foreach (Type type in typeof(AuthReq).Assembly.GetTypes().Where(t => !t.IsSubclassOf(typeof(PacketBase)) && t.GetMethod("GetPacket", flags) != null).OrderBy(t => t.Name))
            {
                MethodInfo getPacket = type.GetMethod("GetPacket", flags);
                // If a helper has no such constructor, fromMap is null, and the Invoke below
                // throws and stops the whole test.
                ConstructorInfo fromMap = type.GetConstructor(flags, null, new[] { getPacket.ReturnType }, null);
                // No constructor runs, so fields keep their zero or null defaults and field
                // initializers are skipped; only the writable properties set below have values.
                object helper = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
                int seed = 0;
                foreach (PropertyInfo property in type.GetProperties().Where(p => p.CanWrite))
                {
                    property.SetValue(helper, Sample(property.PropertyType, seed++));
                }
                object back = fromMap.Invoke(new[] { getPacket.Invoke(helper, null) });
                // All properties are compared, read-only ones too, so a computed property must
                // also come back the same after the map trip.
                foreach (PropertyInfo property in type.GetProperties())
                {
                    if (!Same(property.GetValue(helper), property.GetValue(back)))
                    {
                        faults.Add(type.Name + "." + property.Name + " " + property.GetValue(helper) + " read back " + property.GetValue(back));
                    }
                }
            }
            Assert.Empty(faults);
        }

        /// <summary>
        /// A packet defined only for these tests, with one optional nullable enum at key 1 and both
        /// constructors.
        /// </summary>
        class NullableEnumPacket : PacketBase
        {
            public override byte Code { get { return 1; } }
            [PacketParameter(Code = 1, IsOptional = true)]
            public DamageType? Kind { get; set; }
            public NullableEnumPacket() { }
            public NullableEnumPacket(Dictionary<byte, object> parameters) : base(parameters) { }
        }

        /// <summary>
        /// Two required fields share key 1; there is no map constructor because the test only
        /// builds its map.
        /// </summary>
        class SameKeyPacket : PacketBase
        {
            public override byte Code { get { return 2; } }
            [PacketParameter(Code = 1, IsOptional = false)]
            public int First { get; set; }
            [PacketParameter(Code = 1, IsOptional = false)]
            public int Second { get; set; }
        }

        [Fact]
        public void OptionalNullableAndRequiredFieldsFollowTheirRules()
        {
            // an optional field absent from the map keeps the value it had
            var sent = new HitReq { InFieldTargetId = 7, _position = new short[3] };
            var map = sent.GetPacket();
            // Removing the optional key leaves a map in which that field is simply absent.
            map.Remove(ParameterKey.InFieldTargetId);
            // read starts with 9, not 7, so the assertion can tell a field left alone from one
            // written from the map.
            var read = new HitReq { InFieldTargetId = 9 };
            Assert.True(read.SetValue(map));
            Assert.Equal(9, read.InFieldTargetId);

            // an optional nullable left null is not sent and reads back null; a value goes through
            var all = new EntrantAllReq();
            // An optional nullable field left null adds no entry, so the whole map is empty.
            Assert.Empty(all.GetPacket());
            Assert.Null(new EntrantAllReq(all.GetPacket()).EntrantType);
            all.EntrantType = 3;
            Assert.Equal((byte)3, new EntrantAllReq(all.GetPacket()).EntrantType);

            // the same for a nullable enum, including a null stored under its key
            Assert.Empty(new NullableEnumPacket().GetPacket());
            // Two flags combined into one value still come back as one nullable enum value.
            var kind = new NullableEnumPacket(new NullableEnumPacket { Kind = DamageType.Critical | DamageType.Weak }.GetPacket());
            Assert.True(kind.IsValid);
            Assert.Equal(DamageType.Critical | DamageType.Weak, kind.Kind);
            // An explicit null stored under the key reads back as null.
            Assert.Null(new NullableEnumPacket(new Dictionary<byte, object> { { 1, null } }).Kind);

            // a required key missing, or a value of the wrong type, makes the packet invalid with the error text
            var missing = new AuthReq(new Dictionary<byte, object> { { 7, (byte)1 } });
            Assert.False(missing.IsValid);
            Assert.Contains("KeyNotFoundException", missing.GetErrorMessage());
            var auth = new AuthReq { Token = "t" }.GetPacket();
            // A boxed int replaces the value under key 9 of a valid AuthReq map, so reading that
            // key fails with a cast error.
            auth[9] = 1;
            var wrongType = new AuthReq(auth);
            Assert.False(wrongType.IsValid);
            Assert.Contains("InvalidCastException", wrongType.GetErrorMessage());

            // two fields on one key give an empty map and the error
            var twice = new SameKeyPacket();
            // Adding the second field to the same key throws ArgumentException, as Dictionary.Add
            // does for a duplicate key; GetPacket then returns an empty map and records the error.
            Assert.Empty(twice.GetPacket());
            Assert.False(twice.IsValid);
            Assert.Contains("ArgumentException", twice.GetErrorMessage());
        }

        static DamageEvent Damage(short target, int amount, DamageType type)
        {
            return new DamageEvent { InFieldTargetId = target, Damage = amount, DamageType = type };
        }

        [Fact]
        public void HitPacketsCarryTheirDamageEventsThroughTheMap()
        {
            var hitEvent = new HitEvent { BulletId = 4 };
            // Two damage events in one HitEvent; the second combines two DamageType flags.
            hitEvent.StoreDamageEventArray(new[] { Damage(10, 250, DamageType.Critical), Damage(11, 40, DamageType.Guard | DamageType.Resist) });
            hitEvent.StoreExpEvent(new ExpEvent { InFieldSourceId = 10, Exp = 30 });
            DamageEvent[] damages = new HitEvent(hitEvent.GetPacket()).GetDamageEventArray();
            Assert.Equal(new short[] { 10, 11 }, damages.Select(d => d.InFieldTargetId));
            Assert.Equal(new[] { 250, 40 }, damages.Select(d => d.Damage));
            Assert.Equal(DamageType.Guard | DamageType.Resist, damages[1].DamageType);
            Assert.Equal(30, new HitEvent(hitEvent.GetPacket()).GetExpEvent().Exp);

            var hitRes = new HitRes();
            // One damage event is stored; it reads back as a single event and also as an array of
            // exactly one element, which Single checks.
            hitRes.StoreDamageEvent(Damage(12, 99, DamageType.Magic));
            var hitResBack = new HitRes(hitRes.GetPacket());
            Assert.Equal(99, hitResBack.GetDamageEvent().Damage);
            Assert.Equal(DamageType.Magic, hitResBack.GetDamageEventArray().Single().DamageType);

            // with no damage list the readers give null and record the error
            var empty = new HitEvent();
            Assert.Null(empty.GetDamageEventArray());
            Assert.Null(empty.GetDamageEvent());
            Assert.False(empty.IsValid);
        }

        [Fact]
        public void EntrantAndTeamPacketsCarryTheirNestedPackets()
        {
            var entrant = new EntrantRes { UserName = "alice", Id = 5, InFieldId = 3, _position = new short[3] };
            entrant.Position = new[] { 1f, 2f, 3f };
            var entrantEvent = new EntrantEvent();
            entrantEvent.SetEntrantRes(entrant);
            EntrantRes entrantBack = new EntrantEvent(entrantEvent.GetPacket()).GetEntrantRes();
            Assert.True(entrantBack.IsValid);
            Assert.Equal("alice", entrantBack.UserName);
            Assert.Equal(new[] { 1f, 2f, 3f }, entrantBack.Position);
            // An EntrantEvent with nothing stored still returns an EntrantRes, whose UserName is
            // null.
            Assert.Null(new EntrantEvent().GetEntrantRes().UserName);
            // Match maps each of Unknown, Red and Blue to itself.
            Assert.Equal(new[] { TeamType.Unknown, TeamType.Red, TeamType.Blue }, new[] { TeamType.Unknown.Match(), TeamType.Red.Match(), TeamType.Blue.Match() });

            var info = new TeamInfoEvent();
            info.StoreTeamParameter(new TeamParameter { TeamId = 8, TeamName = "red", LeaderMatchingStatus = (MatchingStatus)1 });
            // Only the second member has IsLogin set, so each element's flag must come back on its
            // own element.
            info.StoreMembers(new[] { new GroupMemberParameter { PlayerId = 1, PlayerName = "a" }, new GroupMemberParameter { PlayerId = 2, PlayerName = "b", IsLogin = true } });
            var infoBack = new TeamInfoEvent(info.GetPacket());
            Assert.Equal("red", infoBack.GetTeamParameter().TeamName);
            Assert.Equal((MatchingStatus)1, infoBack.GetTeamParameter().LeaderMatchingStatus);
            Assert.Equal(new[] { "a", "b" }, infoBack.GetMembers().Select(m => m.PlayerName));
            Assert.True(infoBack.GetMembers()[1].IsLogin);

            var search = new TeamSearchRes();
            search.StoreTeamParameters(new[] { new TeamParameter { TeamId = 1, TeamName = "x" }, new TeamParameter { TeamId = 3 } });
            // The second team has only an id; both ids come back in the order stored, 1 then 3.
            Assert.Equal(new long[] { 1, 3 }, new TeamSearchRes(search.GetPacket()).GetTeamParameters().Select(t => t.TeamId));
        }

        /// <summary>
        /// T appears in no member; each closed type is a distinct Type, so every type argument
        /// makes a packet type the base class has not seen before.
        /// </summary>
        class ProbePacket<T> : PacketBase
        {
            public override byte Code { get { return 3; } }
            [PacketParameter(Code = 1, IsOptional = false)]
            public int Value { get; set; }
            public ProbePacket() { }
            public ProbePacket(Dictionary<byte, object> parameters) : base(parameters) { }
        }

        [Fact]
        public void PacketsOfNewTypesBuildTheirMapsOnManyThreadsAtOnce()
        {
            // a new packet type for each public type of the base library and for its array, so
            // that the shared readers and writers of new types are stored on several threads at once
            var packets = typeof(object).Assembly.GetExportedTypes()
                .Where(t => !t.IsGenericTypeDefinition && !t.IsByRefLike && !t.IsPointer && t != typeof(void))
                .SelectMany(t => new[] { t, t.MakeArrayType() })
                .Select(t => (PacketBase)Activator.CreateInstance(typeof(ProbePacket<>).MakeGenericType(t)))
                .ToList();
            // getRefSize is read before the parallel run; afterwards it must have grown by at
            // least one for each probe type.
            int cached = PacketBase.getRefSize();
            var faults = new System.Collections.Concurrent.ConcurrentBag<string>();
            // Up to eight packets build and read back their maps at once; faults go into a
            // ConcurrentBag because several threads add to it.
            System.Threading.Tasks.Parallel.ForEach(packets, new System.Threading.Tasks.ParallelOptions { MaxDegreeOfParallelism = 8 }, packet =>
            {
                var back = (PacketBase)Activator.CreateInstance(packet.GetType(), packet.GetPacket());
                if (!packet.IsValid || !back.IsValid)
                {
                    faults.Add(packet.GetErrorMessage() + back.GetErrorMessage());
                }
            });
            Assert.Empty(faults);
            Assert.True(PacketBase.getRefSize() >= cached + packets.Count);
        }

        [Fact]
        public void PacketCollectionBundlesCodesAndMapsInOrder()
        {
            var bundle = new PacketCollection();
            // An ExpEvent and a DamageEvent are bundled; their codes come back as EventCode.Exp
            // and EventCode.Damage in the order stored, each with its own map.
            bundle.StorePackets(new PacketBase[] { new ExpEvent { Exp = 5 }, Damage(2, 7, DamageType.None) });
            var back = new PacketCollection(bundle.GetPacket());
            PacketCollection.EventData[] data = back.GetEventDataArray();
            Assert.True(back.IsValid);
            Assert.Equal(new byte[] { (byte)EventCode.Exp, (byte)EventCode.Damage }, data.Select(d => d.Code));
            Assert.Equal(5, new ExpEvent(data[0].Parameters).Exp);
            Assert.Equal(7, new DamageEvent(data[1].Parameters).Damage);

            // One code but two parameter maps: the reader returns one entry, the shorter count,
            // and records the mismatch as an error.
            var uneven = new PacketCollection { Codes = new byte[] { 1 }, Parameters = new Dictionary<byte, object>[2] };
            Assert.Single(uneven.GetEventDataArray());
            Assert.False(uneven.IsValid);
            Assert.Contains("not consistent", uneven.GetErrorMessage());
        }

        [Fact]
        public void PositionsAndDirectionsReadBackWithinAThirtySecond()
        {
            foreach (float value in new[] { 0f, 1.2f, -3.33f, 100.49f, -0.01f })
            {
                // Each value comes back within 1/32 = 0.03125 of itself, including negative values
                // and values near zero; for example, 1.2 must land between 1.16875 and 1.23125.
                Assert.InRange(Utility.ToDeployFloat(Utility.ToRoundShort(value)), value - 1 / 32f, value + 1 / 32f);
            }
            var move = new MoveReq { _position = new short[3], _oldPosition = new short[3] };
            move.Position = new[] { 12.34f, -5.67f, 0.5f };
            move.Rotation = 271.3f;
            var moveBack = new MoveReq(move.GetPacket());
            float[] position = moveBack.Position;
            Assert.InRange(position[0], 12.34f - 1 / 32f, 12.34f + 1 / 32f);
            Assert.InRange(position[1], -5.67f - 1 / 32f, -5.67f + 1 / 32f);
            // 0.5 is asserted to come back exactly, while the other two coordinates only have to
            // land within 1/32 of their values.
            Assert.Equal(0.5f, position[2]);
            Assert.InRange(moveBack.Rotation, 271.3f - 1 / 32f, 271.3f + 1 / 32f);
        }
    }
}
