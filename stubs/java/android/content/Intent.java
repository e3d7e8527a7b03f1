// Stand-in for Android's Intent: a class name and int and string extras.
package android.content;

import java.util.HashMap;
import java.util.Map;

public class Intent {
  String className;
  private final Map<String, Object> extras = new HashMap<>();

  public Intent setClassName(String packageName, String className) {
    this.className = className;
    return this;
  }

  public Intent putExtra(String name, int value) {
    extras.put(name, value);
    return this;
  }

  public Intent putExtra(String name, String value) {
    extras.put(name, value);
    return this;
  }

  public int getIntExtra(String name, int defaultValue) {
    Object value = extras.get(name);
    return value instanceof Integer ? (Integer) value : defaultValue;
  }

  public String getStringExtra(String name) {
    Object value = extras.get(name);
    return value instanceof String ? (String) value : null;
  }
}
