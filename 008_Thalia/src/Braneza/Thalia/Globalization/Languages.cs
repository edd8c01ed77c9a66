namespace Braneza.Thalia.Globalization
{
    /// <summary>
    /// 장치에서 사용될 언어 타입을 정의한다.
    /// </summary>
    public enum Languages
    {
        [Translate(Strings.ENGLISH)]
        Eng,

        [Translate(Strings.KOREAN)]
        Kor,

        [Translate(Strings.CHINESE)]
        Chn,

        [Translate(Strings.PORTUGUESE)]
        Por,

        [Translate(Strings.VIETNAMESE)]
        Vnm,
    }
}
