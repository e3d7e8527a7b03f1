// Stand-in for Android's Context: only what the payment library calls. Not Android.
package android.content;

import android.app.Activity;
import java.io.InputStream;
import java.util.regex.Matcher;
import java.util.regex.Pattern;

public class Context {
  /** The package named by the AndroidManifest.xml on the class path. */
  public String getPackageName() {
    try (InputStream in = Context.class.getResourceAsStream("/AndroidManifest.xml")) {
      Matcher m = Pattern.compile("package=\"([^\"]+)\"").matcher(new String(in.readAllBytes(), "UTF-8"));
      return m.find() ? m.group(1) : null;
    } catch (Exception e) {
      throw new IllegalStateException("no AndroidManifest.xml on the class path", e);
    }
  }

  /** Makes the named activity, gives it the intent and creates it, as Android would. */
  public void startActivity(Intent intent) {
    try {
      Activity activity = (Activity) Class.forName(intent.className).getDeclaredConstructor().newInstance();
      activity.setIntent(intent);
      activity.performCreate(null);
    } catch (ReflectiveOperationException e) {
      throw new IllegalStateException("cannot start " + intent.className, e);
    }
  }
}
