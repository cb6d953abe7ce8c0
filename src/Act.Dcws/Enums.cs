namespace Act.Dcws
{
    /// <summary>
    /// 計算範囲の種別
    /// </summary>
    public enum AreaKind
    {
        /// <summary>
        /// 時間
        /// </summary>
        Time,

        /// <summary>
        /// 距離
        /// </summary>
        Dist
    }

    /// <summary>
    /// 範囲方向
    /// </summary>
    public enum AreaDirection
    {
        /// <summary>
        /// 到達圏
        /// </summary>
        Outflow,

        /// <summary>
        /// 流入圏
        /// </summary>
        Inflow
    }

    /// <summary>
    /// 測地系
    /// </summary>
    public enum Datum
    {
        /// <summary>
        /// 世界測地系
        /// </summary>
        Wgs84
    }

    /// <summary>
    /// 計算種別
    /// </summary>
    public enum CalcKind
    {
        /// <summary>
        /// 通常計算
        /// </summary>
        Normal
    }

    /// <summary>
    /// ポリゴン種別
    /// </summary>
    public enum PolygonKind
    {
        /// <summary>
        /// 外周ポリゴン
        /// </summary>
        Outline
    }

    /// <summary>
    /// 移動手段
    /// </summary>
    public enum Transport
    {
        /// <summary>
        /// 自動車
        /// </summary>
        Car
    }

    /// <summary>
    /// ポリゴンの詳細度
    /// </summary>
    public enum PolygonDetail
    {
        /// <summary>
        /// 標準
        /// </summary>
        Normal
    }
}
