// Stand-in for the Boo runtime's Boo.Lang.Runtime.RuntimeServices (the package is not served):
// only the dynamic comparison of boxed numbers that the enemy AI scripts call.
using System;

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static bool ToBool(object value) => Convert.ToBoolean(value);

        public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
        {
            double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
            switch (operatorName)
            {
                case "op_LessThan": return a < b;
                case "op_GreaterThan": return a > b;
                default: throw new NotSupportedException(operatorName);
            }
        }
    }
}
