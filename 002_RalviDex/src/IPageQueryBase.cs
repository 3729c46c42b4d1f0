/*
 * Form bindings for file and folder paths, a name, a format list, three checkboxes and the
 * selected files.
 */
using System.Collections.Generic;

internal interface IPageQueryBase : IFormLayout
{
	CheckBinding FirstCheckBinding();

	TextBinding FilePathBinding();

	IEnumerable<string> SelectedFiles();

	CheckBinding SecondCheckBinding();

	TextBinding FolderPathBinding();

	TextBinding NameBinding();

	IFieldList FormatBinding();

	CheckBinding OptionCheckBinding();
}
