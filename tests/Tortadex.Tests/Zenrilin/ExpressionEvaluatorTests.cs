using System.Collections;
using Xunit;
using Zenrilin.ExpEvaluate;

namespace Tortadex.Tests.Zenrilin
{
	/// <summary>
	/// 020's expression evaluator with its symbols in a table.
	/// </summary>
	public class ExpressionEvaluatorTests
	{
		private static object Solve(string aExpression, Hashtable aSymbols)
		{
			return new ExpressionEvaluator(aExpression, ref aSymbols).Solve();
		}

		[Fact]
		public void NumberLiteralsJoinLongAndDoubleSymbols()
		{
			var symbols = new Hashtable { ["count"] = 6L, ["price"] = 2.5 };
			// The result is read back from its text as every operand is, so it comes out as double;
			// the division shows that the long arithmetic was used.
			Assert.Equal(11.0, Solve("count + 5", symbols));
			Assert.Equal(3.0, Solve("20 / count", symbols));
			Assert.Equal(1.0, Solve("count - 5", symbols));
			Assert.Equal(7.5, Solve("price * 3", symbols));
			Assert.Equal(3.5, Solve("7 / 2", symbols));
		}
	}
}
