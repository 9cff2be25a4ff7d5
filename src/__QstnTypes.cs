/*
 * Adds a ToStr extension that turns a QstnTypes value into its Chinese label text for display.
 */
namespace LazyTest.Db
{
    public static class __QstnTypes
    {
        public static string ToStr(this QstnTypes type)
        {
            switch (type)
            {
                case QstnTypes.Combination:
                    return "案例分析";
                case QstnTypes.Completion:
                    return "填空";
                case QstnTypes.Judgement:
                    return "判断";
                case QstnTypes.MultipleChoice:
                    return "多选";
                case QstnTypes.ShortAnswer:
                    return "简答";
                case QstnTypes.SingleChoice:
                    return "单选";
                default:
                    // Any value without a case, such as an undefined integer cast to QstnTypes,
                    // gets an empty string rather than an exception.
                    return "";
            }
        }
    }
}
