/*
 * Wraps the root table of SkillActiveEffect data: a single field holding the vector of
 * SkillActiveEffect rows, the same layout as the group root. Rows are read by index or, through
 * SkillActiveEffect's own key search, by key. Building goes Start, add the vector offset, End,
 * then Finish.
 */
namespace SLGGame.RefData
{
	using Google.FlatBuffers;

	public struct SkillActiveEffectRefData : IFlatbufferObject
	{
		private Table __p;
		public ByteBuffer ByteBuffer { get { return __p.bb; } }
		public static SkillActiveEffectRefData GetRootAsSkillActiveEffectRefData(ByteBuffer _bb) { return GetRootAsSkillActiveEffectRefData(_bb, new SkillActiveEffectRefData()); }
		public static SkillActiveEffectRefData GetRootAsSkillActiveEffectRefData(ByteBuffer _bb, SkillActiveEffectRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
		public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
		public SkillActiveEffectRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

		public SkillActiveEffect? SkillActiveEffects(int j)
		{
			// Slot j holds a 4-byte offset to the row, so the element is at the vector start plus
			// j * 4; keep j below SkillActiveEffectsLength.
			int o = __p.__offset(4); return o != 0 ? (SkillActiveEffect?)(new SkillActiveEffect()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null;
		}

		public int SkillActiveEffectsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

		public SkillActiveEffect? SkillActiveEffectsByKey(int key)
		{
			int o = __p.__offset(4);
			// Returns null when the table has no vector field.
			return o != 0 ? SkillActiveEffect.__lookup_by_key(__p.__vector(o), key, __p.bb) : null;
		}

		public static Offset<SkillActiveEffectRefData> CreateSkillActiveEffectRefData(FlatBufferBuilder builder,
			VectorOffset SkillActiveEffectsOffset = default(VectorOffset))
		{
			builder.StartTable(1);
			SkillActiveEffectRefData.AddSkillActiveEffects(builder, SkillActiveEffectsOffset);
			return SkillActiveEffectRefData.EndSkillActiveEffectRefData(builder);
		}

		public static void StartSkillActiveEffectRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
		public static void AddSkillActiveEffects(FlatBufferBuilder builder, VectorOffset SkillActiveEffectsOffset) { builder.AddOffset(0, SkillActiveEffectsOffset.Value, 0); }
		/// <summary>
		/// Offsets go in from the last element back because the builder fills its buffer from the
		/// end, and this keeps array order in the vector.
		/// </summary>
		public static VectorOffset CreateSkillActiveEffectsVector(FlatBufferBuilder builder, Offset<SkillActiveEffect>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
		public static void StartSkillActiveEffectsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
		public static Offset<SkillActiveEffectRefData> EndSkillActiveEffectRefData(FlatBufferBuilder builder)
		{
			int o = builder.EndTable();
			return new Offset<SkillActiveEffectRefData>(o);
		}
		/// <summary>
		/// Finish writes the root offset that GetRootAsSkillActiveEffectRefData reads from the
		/// buffer's start position.
		/// </summary>
		public static void FinishSkillActiveEffectRefDataBuffer(FlatBufferBuilder builder, Offset<SkillActiveEffectRefData> offset) { builder.Finish(offset.Value); }
	};
}
