/*
 * Reads and builds GrandMapHegemonyArea rows as FlatBuffers tables, each holding an Id, an
 * AreaName string and a ContainCityList of int ids. The Create and Add methods write a row into a
 * FlatBufferBuilder, and the getters read it back from a ByteBuffer without copying.
 * __lookup_by_key finds a row by Id with a binary search over a vector of row offsets that is
 * already in a buffer.
 */
using Google.FlatBuffers;

namespace SLGGame.RefData
{

  public struct GrandMapHegemonyArea : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public GrandMapHegemonyArea __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Returns null when the row has no name, and ContainCityList yields 0 for any j when the list
    /// is absent.
    /// </summary>
    public string AreaName { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    public int ContainCityList(int j) { int o = __p.__offset(8); return o != 0 ? __p.bb.GetInt(__p.__vector(o) + j * 4) : (int)0; }
    public int ContainCityListLength { get { int o = __p.__offset(8); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<GrandMapHegemonyArea> CreateGrandMapHegemonyArea(FlatBufferBuilder builder,
        int id = 0,
        StringOffset areaNameOffset = default(StringOffset),
        VectorOffset containCityListOffset = default(VectorOffset)) {
      // The AreaName string and ContainCityList vector must be created before StartTable, because
      // the builder cannot write them while a table is open.
      builder.StartTable(3);
      GrandMapHegemonyArea.AddContainCityList(builder, containCityListOffset);
      GrandMapHegemonyArea.AddAreaName(builder, areaNameOffset);
      GrandMapHegemonyArea.AddId(builder, id);
      return GrandMapHegemonyArea.EndGrandMapHegemonyArea(builder);
    }

    public static void StartGrandMapHegemonyArea(FlatBufferBuilder builder) { builder.StartTable(3); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddAreaName(FlatBufferBuilder builder, StringOffset areaNameOffset) { builder.AddOffset(1, areaNameOffset.Value, 0); }
    public static void AddContainCityList(FlatBufferBuilder builder, VectorOffset containCityListOffset) { builder.AddOffset(2, containCityListOffset.Value, 0); }
    public static VectorOffset CreateContainCityListVector(FlatBufferBuilder builder, int[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddInt(data[i]); return builder.EndVector(); }
    public static void StartContainCityListVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<GrandMapHegemonyArea> EndGrandMapHegemonyArea(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<GrandMapHegemonyArea>(o);
    }

    /// <summary>
    /// The vector's row offsets must be sorted by ascending Id. vectorLocation is the first
    /// element, its count sits in the 4 bytes before it, and span counts the candidates left from
    /// start. Example with Ids 10, 20, 30, 40, 50 and key 40: middle 2 holds 30 &lt; 40, giving
    /// start 3 and span 2. Middle 1, index 4, holds 50 &gt; 40, giving span 1. Middle 0, index 3,
    /// matches.
    /// </summary>
    public static GrandMapHegemonyArea? __lookup_by_key(int vectorLocation, int key, ByteBuffer bb) {
      int span = bb.GetInt(vectorLocation - 4);
      int start = 0;
      while (span != 0) {
        int middle = span / 2;
        int tableOffset = Table.__indirect(vectorLocation + 4 * (start + middle), bb);
        // The static __offset takes a position counted from the buffer end, hence bb.Length -
        // tableOffset. It returns the absolute position of the row's Id field.
        int comp = bb.GetInt(Table.__offset(4, bb.Length - tableOffset, bb)).CompareTo(key);
        if (comp > 0) {
          span = middle;
        } else if (comp < 0) {
          middle++;
          start += middle;
          span -= middle;
        } else {
          return new GrandMapHegemonyArea().__assign(tableOffset, bb);
        }
      }
      // Reached when span hits 0, meaning no row has this Id.
      return null;
    }
  };

}
