// Stand-in for Android's Bundle: only the type that onCreate takes.
package android.os;

public class Bundle {
}
