/*
 * Checks that the Boiler report grid lays out its column headers in two stacked rows by rendering
 * them to an offscreen bitmap and inspecting the returned header tree. A grouped header sits in
 * the top row above its child, an ungrouped one spans both rows, and an empty-named entry has no
 * width.
 */
using Microsoft.Extensions.DependencyInjection;
using SmartInfraredSystem;
using StackedHeader;
using static Fixture;

public class StackedHeaderTests
{
    [Fact]
    public void TheHotspotGridShowsDottedHeadersStacked()
    {
        Reset();
        Run(async () =>
        {
            var form = Program.BuildServices().GetRequiredService<Form1>();
            form.Show();
            var grid = Get<DataGridView>(Open<ResultsControl>(form, "Reports", "Boiler"), "dataGridView2");
            // One header row is the grid font's height plus 8 pixels; a 15-pixel font gives 23, so
            // the header band must be 46.
            int row = grid.Font.Height + 8;
            Assert.Equal(2 * row, grid.ColumnHeadersHeight);

            using var bitmap = new Bitmap(grid.Width, grid.Height);
            // The decorator draws onto a bitmap the size of the grid and returns the tree it laid
            // out, so positions can be checked without painting the form.
            Header tree = new StackedHeaderDecorator(grid).RenderHeaders(Graphics.FromImage(bitmap));
            Header deltaT = tree.Children.Single(x => x.Name == "ΔT");
            Assert.Equal(new[] { "Temp Diff" }, deltaT.Children.Select(x => x.Name));
            Assert.Equal((0, row), (deltaT.Y, deltaT.Height));
            Assert.Equal((row, row), (deltaT.Children[0].Y, deltaT.Children[0].Height));
            // With a single child, the parent spans exactly that one column's width.
            Assert.Equal(grid.Columns["AnomalyTempDiffCol"].Width, deltaT.Width);
            Header hotspot = tree.Children.Single(x => x.Name == "Hotspot");
            Assert.Equal((0, 2 * row), (hotspot.Y, hotspot.Height));
            Assert.Equal(0, tree.Children.Single(x => x.Name == "").Width);
        });
    }
}
