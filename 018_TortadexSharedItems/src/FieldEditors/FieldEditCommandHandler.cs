/*
 * Declares the handler signature for events that carry FieldEditCommandEventArgs.
 */
namespace Tortadex.SharedItems.FieldEditors;


public delegate void FieldEditCommandHandler(object sender, FieldEditCommandEventArgs e);
