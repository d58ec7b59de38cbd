using Newtonsoft.Json.Linq;

using System.Security.Cryptography;

namespace SdkTest
{
    class Program
    {
    }
}
