/*
 * Reads and writes one FlatBuffers table of five int fields in place on a ByteBuffer. Readers get
 * a struct from GetRoot or __assign that points at a table position, and each property finds its
 * field through the table's vtable. Writers call StartTable, the Add methods and End in that order
 * on one FlatBufferBuilder, or use the Create helper that does all three. CreateSortedVector
 * orders rows by Id so that __lookup_by_key can binary-search the finished vector.
 */
namespace SLGGame.RefData
{
	using System;
	using Google.FlatBuffers;

	public struct SkillActiveEffectGroup : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static SkillActiveEffectGroup GetRootAsSkillActiveEffectGroup(ByteBuffer _bb) { return GetRootAsSkillActiveEffectGroup(_bb, new SkillActiveEffectGroup()); }
		/// <summary>
		/// The buffer's current position holds a 32-bit offset to the root table, so the root is
		/// that position plus the stored offset.
		/// </summary>
		public static SkillActiveEffectGroup GetRootAsSkillActiveEffectGroup(ByteBuffer _bb, SkillActiveEffectGroup obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public SkillActiveEffectGroup __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		/// <summary>
		/// Fields sit at vtable slots 4, 6, 8, 10 and 12. __offset gives 0 for a field absent from
		/// this row, and the field then reads as 0.
		/// </summary>
		public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int Level { get { int o = __p.__offset(6); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int GroupId { get { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int TriggerTime { get { int o = __p.__offset(10); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
		public int Chance { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

		public static Offset<SkillActiveEffectGroup> CreateSkillActiveEffectGroup(FlatBufferBuilder builder,
			int id = 0,
			int level = 0,
			int group_id = 0,
			int trigger_time = 0,
			int chance = 0)
		{
			// A value equal to the default 0 is left out of the buffer unless the builder forces
			// defaults, and it reads back as 0 through the properties.
			builder.StartTable(5);
			SkillActiveEffectGroup.AddChance(builder, chance);
			SkillActiveEffectGroup.AddTriggerTime(builder, trigger_time);
			SkillActiveEffectGroup.AddGroupId(builder, group_id);
			SkillActiveEffectGroup.AddLevel(builder, level);
			SkillActiveEffectGroup.AddId(builder, id);
			return SkillActiveEffectGroup.EndSkillActiveEffectGroup(builder);
		}

		public static void StartSkillActiveEffectGroup(FlatBufferBuilder builder) { builder.StartTable(5); }
		public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
		public static void AddLevel(FlatBufferBuilder builder, int level) { builder.AddInt(1, level, 0); }
		public static void AddGroupId(FlatBufferBuilder builder, int groupId) { builder.AddInt(2, groupId, 0); }
		public static void AddTriggerTime(FlatBufferBuilder builder, int triggerTime) { builder.AddInt(3, triggerTime, 0); }
		public static void AddChance(FlatBufferBuilder builder, int chance) { builder.AddInt(4, chance, 0); }
		public static Offset<SkillActiveEffectGroup> EndSkillActiveEffectGroup(FlatBufferBuilder builder)
		{
			int o = builder.EndTable();
			return new Offset<SkillActiveEffectGroup>(o);
		}
		public static VectorOffset CreateSortedVectorOfSkillActiveEffectGroup(FlatBufferBuilder builder, Offset<SkillActiveEffectGroup>[] offsets)
		{
			// Compares the Id field of each built table. Offsets from the builder count from the
			// end of its buffer, which is the form the static __offset expects.
			Array.Sort(offsets, (Offset<SkillActiveEffectGroup> o1, Offset<SkillActiveEffectGroup> o2) => builder.DataBuffer.GetInt(Table.__offset(4, o1.Value, builder.DataBuffer)).CompareTo(builder.DataBuffer.GetInt(Table.__offset(4, o2.Value, builder.DataBuffer))));
			return builder.CreateVectorOfTables<SkillActiveEffectGroup>(offsets);
		}
		public static SkillActiveEffectGroup? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb)
		{
			// The element count sits in the 4 bytes before the first element. For 5 rows with the
			// key in row 3: start 0, span 5, middle 2 compares low, so start becomes 3 and span 2.
			// Middle 1 then reads row 4 and compares high, so span becomes 1. Middle 0 reads row 3
			// and returns it.
			int span = bb.GetInt(vectorLocation - 4);
			int start = 0;
			while (span != 0) {
				int middle = span / 2;
				int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
				// tableOffset is absolute, so bb.Length - tableOffset turns it into the
				// end-relative form the static __offset takes.
				int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
				if (comp > 0) {
					span = middle;
				} else if (comp < 0) {
					middle++;
					start += middle;
					span -= middle;
				} else {
					return new SkillActiveEffectGroup().__assign(tableOffset, bb);
				}
			}
			return null;
		}
	}
}
