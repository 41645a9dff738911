namespace WaveIO2
{
    /// <summary>
    /// WAVEデータの変換（mainscreen と analysisChartScreen が生成するのみ）
    /// </summary>
    public class WAVEConverter
    {
    }
}
