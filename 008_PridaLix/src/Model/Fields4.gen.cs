using System;
using System.Collections.Generic;

namespace PridaLix
{
}
