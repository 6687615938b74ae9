public class CloseMenuCommand : ButtonCommand
{
	protected override void HandlePressed(Button button)
	{
		MenuManager.Instance.CloseMenu(GetComponentInParent<MenuWindow>());
	}
}
