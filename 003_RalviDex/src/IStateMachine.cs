internal interface IStateMachine
{
	void Start();
}
