#!/usr/bin/env bash
# Points the host names the program calls at this machine, where stubs/WeatherServer answers them.
# Adds to /etc/hosts only the names that are missing (needs root).
for name in www.google.com xoap.weather.com www.weather.gov www.draberix.com www.weathermodule.com; do
  grep -qE "^127\.0\.0\.1\s.*\b${name//./\\.}\b" /etc/hosts || echo "127.0.0.1 $name" >> /etc/hosts
done
