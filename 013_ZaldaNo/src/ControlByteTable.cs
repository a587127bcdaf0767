/// <summary>
/// Named byte constants used as command bytes by the writer helpers. Each ValueN holds N, except
/// that Value0 holds 2 and Value2 holds 0, so a sequence that ends in Value2 ends in a zero byte.
/// The fields are static readonly rather than const, so they are read at run time and cannot be
/// used as switch case labels or attribute arguments.
/// </summary>
internal class ControlByteTable
{
    public static readonly byte Value0 = 2;
    public static readonly byte Value1 = 1;
    public static readonly byte Value2 = 0;
    public static readonly byte Value3 = 3;
    public static readonly byte Value4 = 4;
    public static readonly byte Value5 = 5;
    public static readonly byte Value6 = 6;
    public static readonly byte Value7 = 7;
    public static readonly byte Value8 = 8;
    public static readonly byte Value9 = 9;
    public static readonly byte Value10 = 10;
    public static readonly byte Value11 = 11;
    public static readonly byte Value12 = 12;
    public static readonly byte Value13 = 13;
    public static readonly byte Value14 = 14;
    public static readonly byte Value15 = 15;
    public static readonly byte Value16 = 16;
    public static readonly byte Value17 = 17;
    public static readonly byte Value18 = 18;
    public static readonly byte Value19 = 19;
    public static readonly byte Value20 = 20;
    public static readonly byte Value21 = 21;
    public static readonly byte Value22 = 22;
    public static readonly byte Value23 = 23;
    public static readonly byte Value24 = 24;
    public static readonly byte Value25 = 25;
    public static readonly byte Value26 = 26;
    public static readonly byte Value27 = 27;
    public static readonly byte Value28 = 28;
    public static readonly byte Value29 = 29;
    public static readonly byte Value30 = 30;
    public static readonly byte Value31 = 31;
}
