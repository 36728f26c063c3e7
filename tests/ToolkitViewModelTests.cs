/*
 * Uses reflection to check each of the four AOI fields by name: an external update to the maximum
 * pulls a larger value down, and the change notifications come in a fixed order.
 */
namespace GazeDataAnalyzer.Tests;

public class ToolkitViewModelTests
{
    [Xunit.Theory]
    [Xunit.InlineData("X")]
    [Xunit.InlineData("Y")]
    [Xunit.InlineData("Width")]
    [Xunit.InlineData("Height")]
    public void LoweringMaximumPullsValueDownAndNotifiesMaximumFirst(string name)
    {
        ToolkitViewModel viewModel = new ToolkitViewModel();
        System.Reflection.PropertyInfo value = typeof(ToolkitViewModel).GetProperty($"AOI_{name}Value")!;
        System.Reflection.PropertyInfo maximum = typeof(ToolkitViewModel).GetProperty($"AOI_{name}Maximum")!;
        System.Collections.Generic.List<string> raised = new System.Collections.Generic.List<string>();
        viewModel.PropertyChanged += (sender, e) => raised.Add(e.PropertyName!);

        value.SetValue(viewModel, 90);
        maximum.SetValue(viewModel, 80);
        // The value of 90 sits above the maximum, so the external update to 60 must pull it down.
        typeof(ToolkitViewModel).GetMethod($"UpdateAOI_{name}MaximumFromExternal")!.Invoke(viewModel, new object[] { 60 });
        Xunit.Assert.Equal(60, value.GetValue(viewModel));
        Xunit.Assert.Equal(new[] { $"AOI_{name}Value", $"AOI_{name}Maximum", $"AOI_{name}Value", $"AOI_{name}Maximum", $"AOI_{name}Value" }, raised);

        // The numbers already held raise nothing.
        raised.Clear();
        // Setting the numbers already held must raise no PropertyChanged event.
        value.SetValue(viewModel, 60);
        maximum.SetValue(viewModel, 60);
        Xunit.Assert.Empty(raised);
    }
}
