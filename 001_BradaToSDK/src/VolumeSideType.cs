using System;

namespace BradaTo.SDK
{
    /// <summary>
    /// Volumeの側面を指定
    /// </summary>
    public enum VolumeSideType
    {
        /// <summary>
        /// Both=0, Left=1, Right=2 match VolumeSideTypeBLR's numbers but not VolumeSideTypeLR's,
        /// where Left is 0.
        /// </summary>
        Both,
        Left,
        Right,
        TRange, //左右台形; Trapezoid Range
        /// <summary>
        /// Unknown is last, so a default or zeroed value reads as Both, not Unknown.
        /// </summary>
        Unknown
    }

    /// <summary>
    /// トンネル掘削方式LR
    /// </summary>
    public enum VolumeSideTypeLR
    {
        /// <summary>
        /// 左から右
        /// </summary>
        Left,
        /// <summary>
        /// 右から左
        /// </summary>
        Right
    }
    /// <summary>
    /// トンネル掘削方式BLR
    /// </summary>
    public enum VolumeSideTypeBLR
    {
        /// <summary>
        /// 左右
        /// </summary>
        Both,
        /// <summary>
        /// 左から右
        /// </summary>
        Left,
        /// <summary>
        /// 右から左
        /// </summary>
        Right
    }
    /// <summary>
    /// トンネル掘削方式ALR
    /// </summary>
    public enum VolumeSideTypeALR
    {
        /// <summary>
        /// 自動
        /// </summary>
        Auto,
        /// <summary>
        /// 左から右
        /// </summary>
        Left,
        /// <summary>
        /// 右から左
        /// </summary>
        Right
    }
}
