/// <summary>
/// Takes a ProfileModel through two methods, Attach and AttachTyped, neither returning a value.
/// </summary>
internal interface IChangeNotifier2
{
    void Attach(ProfileModel model);
    void AttachTyped(ProfileModel model);
}
