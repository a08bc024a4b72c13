/// <summary>
/// 字符串对: 原文本与由它得出的值 (拆分或清理后的文本)
/// </summary>
public class StringPair<TA, TB>
{
    public TA Key { get; private set; }
    public TB nameSp { get; private set; }

    public StringPair(TA key, TB nameSp)
    {
        this.Key = key;
        this.nameSp = nameSp;
    }
}
