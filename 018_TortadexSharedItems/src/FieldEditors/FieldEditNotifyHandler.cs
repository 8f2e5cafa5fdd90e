/*
 * Declares the handler signature for events that carry FieldEditNotifyEventArgs.
 */
namespace Tortadex.SharedItems.FieldEditors;


public delegate void FieldEditNotifyHandler(object sender, FieldEditNotifyEventArgs e);
