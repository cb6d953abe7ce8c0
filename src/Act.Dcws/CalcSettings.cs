namespace Act.Dcws
{
    /// <summary>
    /// 到達圏流入圏計算の設定値
    /// </summary>
    public static class CalcSettings
    {
        /// <summary>
        /// SSLで通信するか。計算の開始ごとに管理サーバーURLから設定されます。
        /// </summary>
        public static bool UseSsl;

        /// <summary>
        /// 管理サーバーURLの既定値
        /// </summary>
        public static readonly string DefaultAdminUrl = DcwsSampleCalcArea.Properties.Settings.Default.DcwsSampleCalcArea_DCAdmin_OBVILIO;

        /// <summary>
        /// 計算に用いる道路データのNWIDの検索パターン（正規表現）
        /// </summary>
        public static readonly string NWIDPattern = @"^2\d{2}$";

        /// <summary>
        /// 測地系
        /// </summary>
        public static readonly Datum Datum = Datum.Wgs84;

        /// <summary>
        /// 座標形式（0: 十進の度）
        /// </summary>
        public static readonly int CoordinateFormat = 0;

        /// <summary>
        /// 計算種別
        /// </summary>
        public static readonly CalcKind CalcKind = CalcKind.Normal;

        /// <summary>
        /// ポリゴン種別
        /// </summary>
        public static readonly PolygonKind PolygonKind = PolygonKind.Outline;

        /// <summary>
        /// 移動手段
        /// </summary>
        public static readonly Transport Transport = Transport.Car;

        /// <summary>
        /// ポリゴンの階層数
        /// </summary>
        public static readonly int PolygonLevel = 1;

        /// <summary>
        /// ドーナツポリゴンの階層数
        /// </summary>
        public static readonly int DonutPolygonLevel = 0;

        /// <summary>
        /// ポリゴンの詳細度
        /// </summary>
        public static readonly PolygonDetail PolygonDetail = PolygonDetail.Normal;
    }
}
