namespace HJKOFOOFLHFKJKMPDAFPDJHDHMCHOGBONJPH
{
	internal abstract partial class Statement
	{
		/// <summary>
		/// Set on the statement that RETURN leaves (a routine body or a top statement) once a
		/// RETURN has run in it: the statements still to run in it are skipped.
		/// </summary>
		private bool returnPending;

		/// <summary>
		/// The statement that a RETURN in this one leaves: the nearest statement, this one
		/// included, with no outer scope (the body of a stored routine, or the top statement).
		/// </summary>
		private Statement ReturnTarget
		{
			get
			{
				Statement statement = this;
				while (statement.OuterScope != null)
				{
					statement = statement.OuterScope;
				}
				return statement;
			}
		}

		/// <summary>
		/// Marks the routine body (or top statement) that holds this statement as left by RETURN.
		/// </summary>
		internal void SetReturnPending()
		{
			ReturnTarget.returnPending = true;
		}

		/// <summary>
		/// True once a RETURN has run in the routine body (or top statement) that holds this
		/// statement: nothing more runs in it.
		/// </summary>
		internal bool ReturnPending
		{
			get { return ReturnTarget.returnPending; }
		}

		/// <summary>
		/// Clears the RETURN mark of the routine body (or top statement) that holds this
		/// statement, before the body runs again.
		/// </summary>
		internal void ClearReturnPending()
		{
			ReturnTarget.returnPending = false;
		}
	}
}
