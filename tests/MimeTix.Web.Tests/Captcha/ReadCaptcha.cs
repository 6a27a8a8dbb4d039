// 测试用：读出后台验证码图片(Web/ValidateNum.aspx)上的四位数字，像人看图一样。
// 用 Mono 编译运行(mcs -r:System.Drawing)；按 ValidateNum 的画法逐位画出候选数字，取与图片最相近的。
using System;
using System.Drawing;

public static class ReadCaptcha
{
    public static void Main(string[] args)
    {
        using (Bitmap captcha = new Bitmap(args[0]))
        {
            char[] digits = "0000".ToCharArray();
            for (int pass = 0; pass < 2; pass++)
            {
                for (int k = 0; k < 4; k++)
                {
                    int best = int.MaxValue;
                    char bestDigit = '0';
                    for (char d = '0'; d <= '9'; d++)
                    {
                        digits[k] = d;
                        int distance = Distance(captcha, new string(digits));
                        if (distance < best)
                        {
                            best = distance;
                            bestDigit = d;
                        }
                    }
                    digits[k] = bestDigit;
                }
            }
            Console.WriteLine(new string(digits));
        }
    }

    // 与 ValidateNum 相同的画法，数一数文字像素不同的个数
    private static int Distance(Bitmap captcha, string text)
    {
        using (Bitmap candidate = new Bitmap(58, 20))
        using (Graphics graph = Graphics.FromImage(candidate))
        {
            graph.Clear(Color.Chocolate);
            graph.DrawString(text, new Font("宋体", 16, FontStyle.Bold), new SolidBrush(Color.AliceBlue), 0, 0);
            int distance = 0;
            for (int x = 0; x < 58; x++)
            {
                for (int y = 0; y < 20; y++)
                {
                    if ((captcha.GetPixel(x, y).G > 176) != (candidate.GetPixel(x, y).G > 176))
                    {
                        distance++;
                    }
                }
            }
            return distance;
        }
    }
}
