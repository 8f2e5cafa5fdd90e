/*
 * Declares the handler signature for events raised before the commands popup shows.
 */
namespace Tortadex.SharedItems.FieldEditors;


public delegate void FieldEditCommandsPopupBeforeShowHandler(object sender, FieldEditCommandsPopupBeforeShowEventArgs e);
