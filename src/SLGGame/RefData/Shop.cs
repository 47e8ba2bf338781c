/*
 * Supplies shop goods rows from Shop.bytes, read in place from a FlatBuffers buffer, with typed
 * getters for every column. Shop reads one row, ShopRefData is the root that holds the row vector,
 * and CreateShop or the Start, Add and End methods write that layout. ShopTable registers with
 * CLRefDataModule before the first scene loads; Init then runs LoadData, which keys every row by
 * Id. A missing key or index logs an error and yields row 0, or an empty row when nothing is
 * loaded.
 */
using System.Collections.Generic;
using Google.FlatBuffers;
using UnityEngine;

namespace SLGGame.RefData
{

  /// <summary>
  /// A cursor over one row: it stores only the buffer reference and position, and each getter
  /// decodes its field on every call.
  /// </summary>
  public struct Shop : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public Shop __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Field index n lives at vtable slot 4 + 2n: Id is field 0 at slot 4, and LimitTimes is field
    /// 8 at slot 20. A zero from __offset means the field is unwritten, so the default is returned.
    /// </summary>
    public int Id { get { int o = __p.__offset(4); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public string Name { get { int o = __p.__offset(6); return o != 0 ? __p.__string(o + __p.bb_pos) : null; } }
    /// <summary>
    /// A ShopType that is absent, or stored as 0, reads as Mystery, since AddShopType normally
    /// skips a value equal to its 0 default.
    /// </summary>
    public EnumShopType ShopType { get { int o = __p.__offset(8); return o != 0 ? (EnumShopType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumShopType.Mystery; } }
    // The row is one goods of its shop (the game server's goods list): its page in the diamond
    // shop, the item sold and how many, its price (currency item and count) and its daily limit.
    public EnumGoodsType GoodsType { get { int o = __p.__offset(10); return o != 0 ? (EnumGoodsType)__p.bb.GetSbyte(o + __p.bb_pos) : EnumGoodsType.Other; } }
    public int ItemId { get { int o = __p.__offset(12); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int ItemNum { get { int o = __p.__offset(14); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int CurrencyId { get { int o = __p.__offset(16); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    /// <summary>
    /// Like the other int fields, Price is 0 when the row omits it, so a zero price and a missing
    /// price read the same.
    /// </summary>
    public int Price { get { int o = __p.__offset(18); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }
    public int LimitTimes { get { int o = __p.__offset(20); return o != 0 ? __p.bb.GetInt(o + __p.bb_pos) : (int)0; } }

    public static Offset<Shop> CreateShop(FlatBufferBuilder builder,
        int id = 0,
        StringOffset nameOffset = default(StringOffset),
        EnumShopType shopType = EnumShopType.Mystery,
        EnumGoodsType goodsType = EnumGoodsType.Other,
        int itemId = 0,
        int itemNum = 0,
        int currencyId = 0,
        int price = 0,
        int limitTimes = 0) {
      // Nine slots: the seven 4-byte fields go in first and the two 1-byte enums last, which keeps
      // alignment padding small. nameOffset must be created before this call.
      builder.StartTable(9);
      Shop.AddLimitTimes(builder, limitTimes);
      Shop.AddPrice(builder, price);
      Shop.AddCurrencyId(builder, currencyId);
      Shop.AddItemNum(builder, itemNum);
      Shop.AddItemId(builder, itemId);
      Shop.AddName(builder, nameOffset);
      Shop.AddId(builder, id);
      Shop.AddGoodsType(builder, goodsType);
      Shop.AddShopType(builder, shopType);
      return Shop.EndShop(builder);
    }

    /// <summary>
    /// To build a row by hand, call StartShop, any Add methods, and then EndShop; no string or
    /// vector may be started in between.
    /// </summary>
    public static void StartShop(FlatBufferBuilder builder) { builder.StartTable(9); }
    public static void AddId(FlatBufferBuilder builder, int id) { builder.AddInt(0, id, 0); }
    public static void AddName(FlatBufferBuilder builder, StringOffset nameOffset) { builder.AddOffset(1, nameOffset.Value, 0); }
    public static void AddShopType(FlatBufferBuilder builder, EnumShopType shopType) { builder.AddSbyte(2, (sbyte)shopType, 0); }
    public static void AddGoodsType(FlatBufferBuilder builder, EnumGoodsType goodsType) { builder.AddSbyte(3, (sbyte)goodsType, 0); }
    public static void AddItemId(FlatBufferBuilder builder, int itemId) { builder.AddInt(4, itemId, 0); }
    public static void AddItemNum(FlatBufferBuilder builder, int itemNum) { builder.AddInt(5, itemNum, 0); }
    public static void AddCurrencyId(FlatBufferBuilder builder, int currencyId) { builder.AddInt(6, currencyId, 0); }
    public static void AddPrice(FlatBufferBuilder builder, int price) { builder.AddInt(7, price, 0); }
    public static void AddLimitTimes(FlatBufferBuilder builder, int limitTimes) { builder.AddInt(8, limitTimes, 0); }
    public static Offset<Shop> EndShop(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<Shop>(o);
    }
  };

  public struct ShopRefData : IFlatbufferObject
  {
    private Table __p;
    public ByteBuffer ByteBuffer { get { return __p.bb; } }
    public static ShopRefData GetRootAsShopRefData(ByteBuffer _bb) { return GetRootAsShopRefData(_bb, new ShopRefData()); }
    public static ShopRefData GetRootAsShopRefData(ByteBuffer _bb, ShopRefData obj) { return (obj.__assign(_bb.GetInt(_bb.Position) + _bb.Position, _bb)); }
    public void __init(int _i, ByteBuffer _bb) { __p = new Table(_i, _bb); }
    public ShopRefData __assign(int _i, ByteBuffer _bb) { __init(_i, _bb); return this; }

    /// <summary>
    /// Row j's 4-byte relative offset sits at the vector start + j * 4, and __indirect turns it
    /// into the row's position; j = 0 reads the first slot.
    /// </summary>
    public Shop? Shops(int j) { int o = __p.__offset(4); return o != 0 ? (Shop?)(new Shop()).__assign(__p.__indirect(__p.__vector(o) + j * 4), __p.bb) : null; }
    public int ShopsLength { get { int o = __p.__offset(4); return o != 0 ? __p.__vector_len(o) : 0; } }

    public static Offset<ShopRefData> CreateShopRefData(FlatBufferBuilder builder,
        VectorOffset ShopsOffset = default(VectorOffset)) {
      builder.StartTable(1);
      ShopRefData.AddShops(builder, ShopsOffset);
      return ShopRefData.EndShopRefData(builder);
    }

    public static void StartShopRefData(FlatBufferBuilder builder) { builder.StartTable(1); }
    public static void AddShops(FlatBufferBuilder builder, VectorOffset ShopsOffset) { builder.AddOffset(0, ShopsOffset.Value, 0); }
    /// <summary>
    /// Pushes data from the end because the builder grows downward, so index 0 comes first when
    /// read back.
    /// </summary>
    public static VectorOffset CreateShopsVector(FlatBufferBuilder builder, Offset<Shop>[] data) { builder.StartVector(4, data.Length, 4); for (int i = data.Length - 1; i >= 0; i--) builder.AddOffset(data[i].Value); return builder.EndVector(); }
    public static void StartShopsVector(FlatBufferBuilder builder, int numElems) { builder.StartVector(4, numElems, 4); }
    public static Offset<ShopRefData> EndShopRefData(FlatBufferBuilder builder) {
      int o = builder.EndTable();
      return new Offset<ShopRefData>(o);
    }
    /// <summary>
    /// Stores the root offset that GetRootAsShopRefData reads from the buffer's Position.
    /// </summary>
    public static void FinishShopRefDataBuffer(FlatBufferBuilder builder, Offset<ShopRefData> offset) { builder.Finish(offset.Value); }
  };

  /// <summary>
  /// Static lookup over Shop.bytes. The instance exists only to hand this table to
  /// CLRefDataModule, whose Init makes it read its rows.
  /// </summary>
  public class ShopTable : IRefData
  {
    static string dataFile = "Shop.bytes";
    /// <summary>
    /// Unloaded while its ByteBuffer is null; LoadData sets it after the file's bytes arrive.
    /// </summary>
    static ShopRefData _m_RefData;
    static Shop _m_FakeData;
    /// <summary>
    /// Maps Id to a row view; each view reads through the buffer held by _m_RefData.
    /// </summary>
    static Dictionary<int, Shop> _DataDic = new Dictionary<int, Shop>();
    static ShopTable _m_instace;

    /// <summary>
    /// Reads the dictionary only after a load. Otherwise it logs and returns FakeData, whose Id is
    /// row 0's (or 0), not _key.
    /// </summary>
    public static Shop ShopsByKey(int _key)
    {
      if (_m_RefData.ByteBuffer != null && _DataDic.ContainsKey(_key))
        return _DataDic[_key];

      Debug.LogErrorFormat(" key = {0} 的数据不存在", _key);
      return FakeData();
    }

    public static int Count
    {
      get
      {
        if (_m_RefData.ByteBuffer != null)
          return _m_RefData.ShopsLength;

        return 0;
      }
    }

    public static Shop Shops(int _index)
    {
      // Requests that are out of range or made before loading fall to FakeData. For example, with
      // ShopsLength 3, _index 3 logs an error and returns row 0.
      if (_m_RefData.ByteBuffer != null && _index < _m_RefData.ShopsLength)
      {
        Shop? _struct = _m_RefData.Shops(_index);
        if (_struct.HasValue)
          return _struct.Value;
      }

      Debug.LogErrorFormat(" 下标 = {0} 的数据不存在", _index);
      return FakeData();
    }

    /// <summary>
    /// Row 0 stands in for a missing row, as in the other tables.
    /// With no rows loaded, it is an empty row whose fields read as 0.
    /// </summary>
    static Shop FakeData()
    {
      // A non-null buffer means row 0 has already been fetched and cached; the empty-row fallback
      // is fetched anew on each call.
      if (_m_FakeData.ByteBuffer != null)
        return _m_FakeData;

      if (_m_RefData.ByteBuffer == null || _m_RefData.ShopsLength == 0)
        return CLRefDataModule.EmptyRow<Shop>();
      _m_FakeData = _m_RefData.Shops(0).Value;
      return _m_FakeData;
    }

    /// <summary>
    /// Unity runs this before the first scene loads, so CLRefDataModule holds the table before Init
    /// can be called.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    public static void Register()
    {
      _m_instace = new ShopTable();
      CLRefDataModule.AddRefData(_m_instace);
    }

    static void LoadData()
    {
      // If no bytes come back, the table stays unloaded and every lookup uses FakeData.
      byte[] _data = CLRefDataModule.GetFlatBuffersData(dataFile);
      if (_data != null)
      {
        // The root must be set before Count is read, because Count checks this buffer and returns
        // 0 while it is null.
        _m_RefData = ShopRefData.GetRootAsShopRefData(new ByteBuffer(_data));
        int _count = Count;
        for (int i = 0; i < _count; i++)
        {
          Shop _doc = Shops(i);
          // For duplicate keys the first row in file order wins.
          if (_DataDic.ContainsKey(_doc.Id))
          {
            Debug.LogFormat("{0} Key重复!", _doc.Id);
            continue;
          }

          _DataDic.Add(_doc.Id, _doc);
        }
      }
    }

    /// <summary>
    /// This is the IRefData entry point that CLRefDataModule calls, and LoadData runs only from
    /// here.
    /// </summary>
    public void Init()
    {
      LoadData();
    }
  }

}
