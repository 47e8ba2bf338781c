// The game protocol's messages in GC2GS.p021_ShopOp: ids, fields, getters and setters, and their binary form (ALProtocolBuf).
using System.Collections.Generic;
using ALBasicProtocolPack;

namespace GC2GS.p021_ShopOp
{
    public class GC2GS_021_001_LoadShopInfo : _AALProtocolStructure
    {
        public GC2GS_021_001_LoadShopInfo() : base(21, 1) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_002_HandRefShopInfo : _AALProtocolStructure
    {
        public GC2GS_021_002_HandRefShopInfo() : base(21, 2) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_003_BuyGoods : _AALProtocolStructure
    {
        public GC2GS_021_003_BuyGoods() : base(21, 3) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_004_LockGoods : _AALProtocolStructure
    {
        public GC2GS_021_004_LockGoods() : base(21, 4) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }

    public class GC2GS_021_005_UnlockGoods : _AALProtocolStructure
    {
        public GC2GS_021_005_UnlockGoods() : base(21, 5) { }
        protected override void _fields(ALProtocolBuf _buf) { }
    }
}
