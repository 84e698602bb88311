/*
 * Holds a calendar date as three integer fields, y, m and d.
 */
namespace ShedulerFormApp
{
	struct date_t
	{
		public int y;
		public int m;
		public int d;
	}
}
