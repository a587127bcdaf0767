/// <summary>
/// Growable int list: Add appends into an array that starts at 16 slots and doubles when full, and
/// ToArray copies out just the first Count items.
/// </summary>
internal class IntList {
    int[] items;
    int count;
    public int Count { get { return count; } } public int this[int index] { get { return items[index]; } } public IntList() {
        items = new int[16];
    }
    public int Add(int value) {
        if (count == items.Length) {
            var grown = new int[count * 2];
            System.Array.Copy(items, 0, grown, 0, count);
            items = grown;
        }
        items[count] = value;
        // Returns the index just written, so the first Add gives 0.
        return count++;
    }
    public int[] ToArray() {
        var result = new int[count];
        System.Array.Copy(items, 0, result, 0, count);
        return result;
    }
}
