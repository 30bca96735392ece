/*
 * A class whose only member is a private StringBuilder field that is never read.
 */
using System.Text;

namespace PridaLix
{
public class 字符串
    {
        StringBuilder 字符 = new StringBuilder();

    }
}
