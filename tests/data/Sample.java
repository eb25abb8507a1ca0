public class Sample extends java.util.Random implements Cloneable, java.io.Serializable {
    private int count;
    protected static final long LIMIT = 10L;
    public String[] names;
    java.util.List items;
    transient char größe名;

    public Sample(int count, String name) {
        this.count = count * 100000 + Float.floatToIntBits(count * 0.5f);
        names = new String[] { name, "größe" };
        items.clear();
    }

    public synchronized int[] pick(int[] a, int b, String s) {
        return a;
    }

    static double twice(double d) {
        return d * 2;
    }

    public native void poke(long l);

    static Runnable later(String... parts) {
        return () -> parts.clone();
    }
}
