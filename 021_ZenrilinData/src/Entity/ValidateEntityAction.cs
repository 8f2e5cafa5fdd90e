namespace Zenrilin.Data.Entity
{
  /// <summary>
  /// Represents action types data entity for validation current state.
  /// </summary>
  public enum ValidateEntityAction
  {
    /// <summary>
    /// Validatate entity state for inserting into data base.
    /// </summary>
    Insert,
    /// <summary>
    /// Validatate entity state for updating data in data base.
    /// </summary>
    Update
  }
}
