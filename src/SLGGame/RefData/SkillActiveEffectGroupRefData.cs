/*
 * Wraps the root table of the data file, whose only field is the vector of SkillActiveEffectGroup
 * rows. Readers take rows by index through SkillActiveEffectGroups and
 * SkillActiveEffectGroupsLength, or by Id through SkillActiveEffectGroupsByKey. Writers build the
 * rows, put their offsets into a vector, add that vector to this table and then call Finish to
 * write the root offset.
 */
namespace SLGGame.RefData
{
	using Google.FlatBuffers;

	public struct SkillActiveEffectGroupRefData : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static SkillActiveEffectGroupRefData GetRootAsSkillActiveEffectGroupRefData(ByteBuffer _bb) { return GetRootAsSkillActiveEffectGroupRefData(_bb, new SkillActiveEffectGroupRefData()); }
		public static SkillActiveEffectGroupRefData GetRootAsSkillActiveEffectGroupRefData(ByteBuffer _bb, SkillActiveEffectGroupRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public SkillActiveEffectGroupRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		public SkillActiveEffectGroup? SkillActiveEffectGroups(int j)
		{
			// Each vector slot holds a 4-byte offset to a row table, hence j * 4 and the indirect
			// step; callers keep j below SkillActiveEffectGroupsLength.
			int o = __p.__offset(4); return o != 0 ? (SkillActiveEffectGroup?)(new SkillActiveEffectGroup()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null;
		}

		public int SkillActiveEffectGroupsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

		/// <summary>
		/// The binary search finds rows only if the vector was built sorted by Id, as
		/// CreateSortedVectorOfSkillActiveEffectGroup does. With no vector present, the result is
		/// null.
		/// </summary>
		public SkillActiveEffectGroup? SkillActiveEffectGroupsByKey(int key)
		{
			int o = __p.__offset(4);
			return o != 0 ? SkillActiveEffectGroup.__lookup_by_key(__p.__vector(o), key, __p.bb) : null;
		}

		public static Offset<SkillActiveEffectGroupRefData> CreateSkillActiveEffectGroupRefData(FlatBufferBuilder builder,
			VectorOffset SkillActiveEffectGroupsOffset = default(VectorOffset))
		{
			builder.StartTable(1);
			SkillActiveEffectGroupRefData.AddSkillActiveEffectGroups(builder, SkillActiveEffectGroupsOffset);
			return SkillActiveEffectGroupRefData.EndSkillActiveEffectGroupRefData(builder);
		}

		public static void StartSkillActiveEffectGroupRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddSkillActiveEffectGroups(FlatBufferBuilder builder, VectorOffset SkillActiveEffectGroupsOffset) { builder.AddOffset(0, SkillActiveEffectGroupsOffset.Value, 0); }
		/// <summary>
		/// The builder grows from the end of its buffer, so offsets are pushed last to first to
		/// keep the vector in array order. Rows are not sorted here.
		/// </summary>
		public static VectorOffset CreateSkillActiveEffectGroupsVector(FlatBufferBuilder builder, Offset<SkillActiveEffectGroup>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartSkillActiveEffectGroupsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<SkillActiveEffectGroupRefData> EndSkillActiveEffectGroupRefData(FlatBufferBuilder builder)
		{
			int o = builder.EndTable();
			return new Offset<SkillActiveEffectGroupRefData>(o);
		}
		public static void FinishSkillActiveEffectGroupRefDataBuffer(FlatBufferBuilder builder, Offset<SkillActiveEffectGroupRefData> offset) { builder.Finish(offset.Value); }
	};
}
