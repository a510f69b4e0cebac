namespace CysaRia
{
    /// <summary>
    /// 四种模式
    /// </summary>
    public enum Modes
    {
        rememberMode,
        knowPracticeMode,
        handPracticeMode,
        challengeMode
    }

    /// <summary>
    /// 五线谱上的36个音高, 由低到高; StaffScreen 以数值作为 Hights 的下标
    /// </summary>
    public enum StaffPitch
    {
        Null,
        _C, _D, _E, _F, _G, _A, _B,
        c, d, e, f, g, a, b,
        c1, d1, e1, f1, g1, a1, b1,
        c2, d2, e2, f2, g2, a2, b2,
        c3, d3, e3, f3, g3, a3, b3,
        c4,
        Count
    }

    /// <summary>
    /// 61个琴键, 按半音顺序; 黑键的名字是 StaffPitch 的名字加 "Sharp"
    /// </summary>
    public enum PianoKey
    {
        Null,
        _C, _CSharp, _D, _DSharp, _E, _F, _FSharp, _G, _GSharp, _A, _ASharp, _B,
        c, cSharp, d, dSharp, e, f, fSharp, g, gSharp, a, aSharp, b,
        c1, c1Sharp, d1, d1Sharp, e1, f1, f1Sharp, g1, g1Sharp, a1, a1Sharp, b1,
        c2, c2Sharp, d2, d2Sharp, e2, f2, f2Sharp, g2, g2Sharp, a2, a2Sharp, b2,
        c3, c3Sharp, d3, d3Sharp, e3, f3, f3Sharp, g3, g3Sharp, a3, a3Sharp, b3,
        c4
    }

    /// <summary>
    /// 变音记号
    /// </summary>
    public enum Accidental
    {
        Null,
        Sharp,
        Flat,
        Natural
    }

    /// <summary>
    /// 调号: 1–7 为升号调(一到七个升号), 8–14 为降号调(一到七个降号)
    /// </summary>
    public enum Clef
    {
        Null,
        _F, _C, _G, _D, _A, _E, _B,
        _Bb, _Eb, _Ab, _Db, _Gb, _Cb, _Fb
    }
}
